/*
 * Holds the user's settings: window layout, operation options, scene display, floor grid and the
 * material and file histories. One shared object is reached through Instance and written to and
 * read from the XML file at FilePath by XmlSerializer. LoadFromXmlFile does not fill the object it
 * is called on: it replaces Instance, so code that kept the old Instance must read it again. The
 * two histories are newest-first lists with upper limits, and each Add method trims them as it
 * inserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace caDiy3D
{
    /// <summary>
    /// 文字の大きさ (寸法・コメント・ネジの文字)
    /// </summary>
    public enum TextSize
    {
        e_TextSizeSmall = 0,
        e_TextSizeMedium,
        e_TextSizeLarge,
    }

    /// <summary>
    /// 遠近感の強さ
    /// </summary>
    public enum PersMode
    {
        e_PersWeak = 0,
        e_PersMedium,
        e_PersStrong,
    }

    /// <summary>
    /// 背景の種類
    /// </summary>
    public enum BackgroundMode
    {
        e_Background1,
        e_Background2,
        e_Background3,
    }

    /// <summary>
    /// ユーザー設定（XMLファイルに保存）
    /// </summary>
    [Serializable]
    public class _2xSettings
    {
        /// <summary>
        /// The shared settings start as defaults. They are swapped out either by the Instance
        /// setter or when LoadFromXmlFile succeeds or fails.
        /// </summary>
        private static _2xSettings _instance = new _2xSettings();

        /// <summary>
        /// 現在の設定
        /// </summary>
        [XmlIgnore]
        public static _2xSettings Instance
        {
            get { return _instance; }
            // Assigning null stores fresh defaults, so Instance never returns null.
            set { _instance = value ?? new _2xSettings(); }
        }

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        [XmlIgnore]
        public static string FilePath = ModelUtility.GetSettingPath();

        /// <summary>
        /// 材料履歴のキーの区切り (ObjectID)。保存する文字列はタブ区切りで、ピン留めは空の4番目の欄。
        /// </summary>
        public const string STRING_COMMA = ",";
        public const string STRING_EMPTY = "";
        /// <summary>材料名の寸法の区切り: 掛け算の記号と中黒は表示では「×」にそろえる</summary>
        public const string STRING_MULTIPLY = "*";
        public const string STRING_CENTERDOT = "・";
        public const string STRING_CROSS = "×";
        /// <summary>座標 (X, Y) の表示</summary>
        public const string STRING_CD_FORMAT = "({0}, {1})";

        /// <summary>材料リストに出す数</summary>
        public const int INT_DISPLAY_MAT_CNT = 10;
        /// <summary>保存する材料履歴・ファイル履歴の上限</summary>
        public const int INT_MAT_HISTORY_MAX = 100;
        public const int INT_FILE_HISTORY_MAX = 10;

        /// <summary>床のグリッドの既定値 (間隔 m、分割数、明るさ 0～100): 間隔と分割数は床の設定の選択肢のもの (500 mm を 5 つに)</summary>
        public const float FLOOR_GRID_PITCH = 0.5f;
        public const int FLOOR_GRID_DIV = 5;
        public const int FLOOR_MAIN_GRID_BRIGHTNESS = 60;
        public const int FLOOR_SUB_GRID_BRIGHTNESS = 30;

        /// <summary>
        /// 表示言語（カルチャ名）
        /// </summary>
        public string Culture { get; set; } = "";

        #region ウィンドウ
        /// <summary>
        /// XmlSerializer builds the object with the parameterless constructor and then sets only
        /// the elements found in the file, so a setting missing from an older file keeps the
        /// initial value written here.
        /// </summary>
        public int FormLeft { get; set; } = 100;
        public int FormTop { get; set; } = 100;
        public int FormWidth { get; set; } = 1280;
        public int FormHeight { get; set; } = 800;
        /// <summary>System.Windows.WindowState の値 (最小化は保存しない)</summary>
        public int WindowState { get; set; }
        public double SidePanelWidth { get; set; } = 300;
        public double LayoutPanelWidth { get; set; } = 300;
        public double StandardPanelWidth { get; set; } = 250;
        public bool ExpanderNumExpanded { get; set; } = true;
        public bool ExpanderDimExpanded { get; set; } = true;
        public bool ExpanderScrewExpanded { get; set; } = true;
        public bool ExpanderPictureExpanded { get; set; } = true;
        public bool ExpanderFolderExpanded { get; set; } = true;
        public double ExpanderFolderHeight { get; set; } = 200;
        #endregion

        #region 操作
        public bool EffectSound { get; set; } = true;
        public bool Balloon { get; set; } = true;
        public bool StumpMenu { get; set; } = true;
        public bool AutoSnap { get; set; } = true;
        /// <summary>照明を視点に合わせる</summary>
        public bool LightFollow { get; set; } = true;
        /// <summary>マウスホイールの拡大・縮小の向きを逆にする</summary>
        public bool InvertWheel { get; set; }
        /// <summary>起動時に最後に開いたファイル (FileHistory の先頭) を開く</summary>
        public bool LoadLastFile { get; set; }
        /// <summary>長さの入力の単位 (0:mm 1:cm 2:m 3:inch)</summary>
        public int Unit { get; set; }
        #endregion

        #region シーン
        public bool SceneShadowEnabled { get; set; } = true;
        public bool SceneFloorEnabled { get; set; } = true;
        public bool SceneOutlineEnabled { get; set; } = true;
        public BackgroundMode SceneBackgroundMode { get; set; } = BackgroundMode.e_Background1;
        public TextSize ObjectTextSize { get; set; } = TextSize.e_TextSizeMedium;
        public bool ObjectTextBillboard { get; set; }
        public PersMode Perspective { get; set; } = PersMode.e_PersWeak;
        /// <summary>
        /// The initial values come from the same constants as ResetFloorGrid, so new settings and a
        /// reset agree: 0.5 m split into 5, brightness 60 and 30.
        /// </summary>
        public float FloorGridPitch { get; set; } = FLOOR_GRID_PITCH;
        public int FloorGridDiv { get; set; } = FLOOR_GRID_DIV;
        public int FloorMainGridBrightness { get; set; } = FLOOR_MAIN_GRID_BRIGHTNESS;
        public int FloorSubGridBrightness { get; set; } = FLOOR_SUB_GRID_BRIGHTNESS;

        /// <summary>
        /// 床のグリッド (間隔・分割数・明るさ) を既定値に戻す
        /// </summary>
        public void ResetFloorGrid()
        {
            // Only the four grid values change; the other scene settings stay as they are.
            FloorGridPitch = FLOOR_GRID_PITCH;
            FloorGridDiv = FLOOR_GRID_DIV;
            FloorMainGridBrightness = FLOOR_MAIN_GRID_BRIGHTNESS;
            FloorSubGridBrightness = FLOOR_SUB_GRID_BRIGHTNESS;
        }
        #endregion

        #region 履歴
        /// <summary>
        /// 最近使った材料 (HistoryMatListItems.ModelObjectKey、新しい順)
        /// </summary>
        public List<string> MatUsedHistory { get; set; } = new List<string>();

        /// <summary>
        /// 最近開いたファイル (新しい順)
        /// </summary>
        public List<string> FileHistory { get; set; } = new List<string>();

        /// <summary>
        /// 材料履歴の先頭に入れる。上限を超えたら、ピン留めでない一番古いものを落とす。
        /// </summary>
        public void AddMatHistory(string key)
        {
            // Duplicates are not removed, unlike AddHistory, so a key used again can appear twice.
            MatUsedHistory.Insert(0, key);
            if (MatUsedHistory.Count <= INT_MAT_HISTORY_MAX) return;
            // A key splitting into exactly 4 tab fields counts as pinned; a key with any other
            // number of fields can be dropped. For example, with 101 entries the last unpinned one
            // goes; if every entry is pinned, last is -1 and the very last entry goes.
            int last = MatUsedHistory.FindLastIndex(k => k.Split('\t').Length != 4);   // ピン留めは空の4番目の欄がある
            MatUsedHistory.RemoveAt(last < 0 ? MatUsedHistory.Count - 1 : last);
        }

        /// <summary>
        /// 材料履歴の key を newKey に置き換える (同じ場所のまま)
        /// </summary>
        public void UpdateMatHistory(string key, string newKey)
        {
            // IndexOf uses an exact, case-sensitive match and only finds the first occurrence. A
            // key that is not in the list changes nothing.
            int index = MatUsedHistory.IndexOf(key);
            if (index >= 0) MatUsedHistory[index] = newKey;
        }

        public void RemoveMatHistory(string key)
        {
            // Only the first matching entry is removed; a second copy left by AddMatHistory stays.
            MatUsedHistory.Remove(key);
        }

        /// <summary>
        /// 開いたファイルをファイル履歴の先頭に入れる (同じファイルは前のを消す)
        /// </summary>
        public void AddHistory(string fileName)
        {
            // A null or empty name leaves the history unchanged.
            if (string.IsNullOrEmpty(fileName)) return;
            // The match ignores case, so the same path typed with another case is listed once, in
            // the newest spelling.
            FileHistory.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            FileHistory.Insert(0, fileName);
            // For example, 10 entries plus a new file make 11, and RemoveRange(10, 1) drops the
            // oldest. A longer list loaded from the file is also cut to 10 here.
            if (FileHistory.Count > INT_FILE_HISTORY_MAX)
                FileHistory.RemoveRange(INT_FILE_HISTORY_MAX, FileHistory.Count - INT_FILE_HISTORY_MAX);
        }
        #endregion

        /// <summary>
        /// 設定ファイルを読み込んで Instance を置き換える。無い、または壊れていれば既定値
        /// </summary>
        public void LoadFromXmlFile()
        {
            // Any exception (missing file, unreadable file or XML that does not match) is caught,
            // and the object this was called on becomes Instance.
            try
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                {
                    Instance = (_2xSettings)new XmlSerializer(typeof(_2xSettings)).Deserialize(fs);
                }
            }
            catch (Exception)
            {
                Instance = this;
            }
        }

        /// <summary>
        /// 設定ファイルに書き込む
        /// </summary>
        public void SaveToXmlFile()
        {
            // CreateDirectory does nothing when the folder exists and is needed before the first
            // save. Errors in this method are not caught and reach the caller.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // FileMode.Create truncates an existing file, so a shorter XML leaves no old bytes at
            // its end.
            using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
            {
                // This writes this object, not Instance, so saving the current settings means
                // calling it on Instance.
                new XmlSerializer(typeof(_2xSettings)).Serialize(fs, this);
            }
        }
    }
}
