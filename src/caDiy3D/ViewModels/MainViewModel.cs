/*
 * Holds the window's bindable state: MainViewModel exposes one ColorViewModel, whose ThemeColor
 * setter raises PropertyChanged and then ThemeColorChanged only when the new colour differs from
 * the stored one.
 */
#region using ...
using System;
using System.ComponentModel;
using System.Windows.Media;
#endregion

namespace caDiy3D.ViewModels
{
    /// <summary>
    /// メインウィンドウの DataContext
    /// </summary>
    public class MainViewModel
    {
        public ColorViewModel ColorViewModel { get; } = new ColorViewModel();
    }

    /// <summary>
    /// 画面のテーマ色。変わると ThemeColorChanged と PropertyChanged を出す。
    /// </summary>
    public class ColorViewModel : INotifyPropertyChanged
    {
        private Color m_ThemeColor = Colors.SteelBlue;

        public Color ThemeColor
        {
            get { return m_ThemeColor; }
            set
            {
                // An equal colour returns here with no events, so a handler can set ThemeColor
                // again without recursing.
                if (m_ThemeColor == value) return;
                m_ThemeColor = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ThemeColor)));
                ThemeColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler<EventArgs> ThemeColorChanged;
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
