#region using ...
using System.Runtime.InteropServices;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// バルーン (操作の知らせ・数値入力) の種類
    /// </summary>
    public enum BalloonType
    {
        typeNone = 0,       // 出さない
        typeEmpty,          // 数値入力・文字だけ
        typeBump,           // 配置
        typeSnap,           // スナップ
        typeCopy,           // 複製
        typeDelete,         // 削除
        typeSave,           // 保存
        typeGrouping,       // グループ化
        typeGoodby,         // 分解
        typeHide,           // 非表示
        typeHi,             // 起動・ようこそ
    }

    /// <summary>
    /// 作図の動作モード: 作図、ウォークスルー (カメラ視点)、実寸印刷の枠
    /// </summary>
    public enum DrawingOperationMode
    {
        DrawMode = 0,
        WalkthroughMode,
        RealPrintMode,
    }

    /// <summary>
    /// Win32 の RECT (GetClientRect)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// 自動再生 (レイヤーのカメラを順に見せる) の残り時間。SetAutoPlay で秒数を入れ、ClearAutoPlay で止める。
    /// </summary>
    public class AutoPlayState
    {
        /// <summary>次のカメラまでの秒数</summary>
        public int RemainingSeconds { get; private set; }
        public bool IsPlaying { get; private set; }

        public void SetAutoPlay(int seconds)
        {
            RemainingSeconds = seconds < 0 ? 0 : seconds;
            IsPlaying = true;
        }

        public void ClearAutoPlay()
        {
            RemainingSeconds = 0;
            IsPlaying = false;
        }
    }
}
