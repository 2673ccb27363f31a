#region using ...
using System;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// マニピュレーターのボタンの上にマウスがある状態 (ホット)。Operation はボタンの番号 (0 はなし)。
    /// Holding the button down plays ButtonAnimationIndex up to ButtonAnimationLastIndex, then the window runs the button.
    /// </summary>
    public class HotButtonState
    {
        private int m_Operation;

        /// <summary>押し続けのアニメーションのコマ数 (50 ms ごとに 1 コマ)</summary>
        public const int AnimationFrames = 10;

        public ModelingMode Mode { get; set; }
        public int ButtonAnimationIndex { get; set; }
        public int ButtonAnimationLastIndex { get { return AnimationFrames; } }

        /// <summary>
        /// ホットのボタン。変わると HotChanged、ボタンに入ると HotMouseEnter、出ると HotMouseLeave を出し、アニメーションは最初から。
        /// </summary>
        public int Operation
        {
            get { return m_Operation; }
            set
            {
                if (value == m_Operation) return;
                int old = m_Operation;
                m_Operation = value;
                ButtonAnimationIndex = 0;
                HotChanged?.Invoke(this, EventArgs.Empty);
                if (old == 0) HotMouseEnter?.Invoke(this, EventArgs.Empty);
                else if (value == 0) HotMouseLeave?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler HotChanged;
        public event EventHandler HotMouseEnter;
        public event EventHandler HotMouseLeave;
    }
}
