using System;
using System.IO;
using System.Xml.Serialization;

namespace caDiy3D
{
    /// <summary>
    /// ユーザー設定（XMLファイルに保存）
    /// </summary>
    [Serializable]
    public class _2xSettings
    {
        private static _2xSettings _instance = new _2xSettings();

        /// <summary>
        /// 現在の設定
        /// </summary>
        [XmlIgnore]
        public static _2xSettings Instance
        {
            get { return _instance; }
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

        /// <summary>
        /// 表示言語（カルチャ名）
        /// </summary>
        public string Culture { get; set; } = "";

        /// <summary>
        /// 設定ファイルを読み込んで Instance を置き換える。無い、または壊れていれば既定値
        /// </summary>
        public void LoadFromXmlFile()
        {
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
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(_2xSettings)).Serialize(fs, this);
            }
        }
    }
}
