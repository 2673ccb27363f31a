#region using ...
using System;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// マニピュレーターのボタンの上にマウスがある状態 (ホット)。Operation はボタンの番号 (0 はなし)。
    /// Holding the button down plays ButtonAnimationIndex up to ButtonAnimationLastIndex, then the window runs the button.
    /// It is the view's manipulator itself (ManipulatorShape: the handles drawn on the selection and
    /// their selection names), with what a drag of its handles reads and shows.
    /// </summary>
    internal class HotButtonState : global::App.Strings.ManipulatorShape
    {
        private int m_Operation;
        private readonly int[] m_RoundType = new int[4];
        private readonly uint[] m_PickBuffer = new uint[512];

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

        /// <summary>操作中の値 (吹き出しに出す文字)</summary>
        public string Infomation { get; set; } = "";
        /// <summary>ハンドルの付く点: 0 前端, 1 中央, 2 後端 (端のキューブ 10～12 で選ぶ)</summary>
        public int ManiLocate { get; set; } = 1;
        /// <summary>選択の枠を描くか (回転の途中は消す)</summary>
        public bool IsVisible_AABB { get; set; } = true;
        public bool IsHot { get { return m_Operation > 0; } }
        /// <summary>カットモードの切る向き</summary>
        public CuttingMode Cutting { get; private set; }
        /// <summary>カットの 4 辺の角度</summary>
        public float[] CutAngles { get; } = new float[4];
        public int SubIndex { get; set; }
        /// <summary>角度ハンドルの中心と基準 (画面の点)</summary>
        public System.Drawing.Point CenterPoint { get; set; }
        public System.Drawing.Point BasePoint { get; set; }
        public double Angle { get; set; }

        public void Type(CuttingMode mode)
        {
            Cutting = mode;
        }

        /// <summary>丸めの 4 か所のロック (0: なし, 1: ロック)</summary>
        public int GetRoundType(int position)
        {
            return m_RoundType[position];
        }

        public void SetRoundType(int position, int type)
        {
            m_RoundType[position] = type;
        }

        /// <summary>
        /// pt (GL の窓座標, 左下原点) の下のハンドルを選択の描画で探し、Operation と HotIndex にする。
        /// Only the move handles have shapes; in the other modes no handle is hit.
        /// </summary>
        public bool HotSelection(caDiy3D.ViewCamera camera, System.Drawing.Point pt, bool multi, bool shift)
        {
            int hit = 0;
            if (Mode == ModelingMode.eModelingMove)
            {
                ResetHit();
                List<int> names = caDiy3D.MainWindow.PickNames(camera, pt, m_PickBuffer,
                    () => Draw(ModelDrawOperation.eOperationSelect, ManiLocate, multi, camera, shift));
                foreach (int name in names)
                {
                    hit = JudgeHit(name);
                }
            }
            Operation = hit;
            HotIndex = hit > 0 ? hit : -1;
            return hit > 0;
        }

        public event EventHandler HotChanged;
        public event EventHandler HotMouseEnter;
        public event EventHandler HotMouseLeave;
    }
}
