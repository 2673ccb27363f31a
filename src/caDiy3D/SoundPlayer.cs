/*
 * Plays short WAV effects by type from the Sound folder beside the executable, without waiting for
 * them to finish. Play loads each type's file on first request and caches the player. A missing
 * file, or a play that throws, leaves a null entry, so that type stays silent from then on without
 * checking the file again.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.IO;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 効果音の種類。音は実行ファイルの横の Sound フォルダの "種類名.wav" (SoundTypeSave なら Sound\SoundTypeSave.wav)。
    /// </summary>
    public enum SoundType
    {
        SoundTypeCamera = 0,
        SoundTypeCopy,
        SoundTypeDelete,
        SoundTypeDim,
        SoundTypeDrop,
        SoundTypeGoodby,
        SoundTypeGrouping,
        SoundTypeJump,
        SoundTypeSave,
        SoundTypeSnap,
        SoundTypeWind,
    }

    /// <summary>
    /// 効果音を鳴らす (待たない)。消音中や音のファイルが無い時は鳴らさない。
    /// </summary>
    public class SoundPlayer
    {
        /// <summary>
        /// A null value marks a type with no usable file.
        /// </summary>
        private readonly Dictionary<SoundType, System.Media.SoundPlayer> m_Players = new Dictionary<SoundType, System.Media.SoundPlayer>();

        /// <summary>音のフォルダ</summary>
        public static string SoundFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound");

        public bool IsMute { get; set; }

        /// <summary>
        /// 鳴らす音のファイル
        /// </summary>
        public static string GetSoundPath(SoundType type)
        {
            return Path.Combine(SoundFolder, type.ToString() + ".wav");
        }

        public void Play(SoundType type)
        {
            // While muted, nothing is loaded or cached.
            if (IsMute)
            {
                return;
            }
            System.Media.SoundPlayer player;
            if (!m_Players.TryGetValue(type, out player))
            {
                string path = GetSoundPath(type);
                player = File.Exists(path) ? new System.Media.SoundPlayer(path) : null;
                // A missing file is cached as null, so it is not looked up again.
                m_Players[type] = player;
            }
            if (player == null)
            {
                return;
            }
            try
            {
                player.Play();
            }
            catch (Exception)
            {
                // 壊れた音のファイルは二度と鳴らさない
                m_Players[type] = null;
            }
        }
    }
}
