/*
 * Keeps licence data in a shared instance that is saved to and loaded from an XML file, in either
 * the common or the per-user application data folder. It also keeps the trial start date and major
 * version under a registry key of the current user. A successful XML load swaps in a newly
 * deserialized object as Instance, while a successful registry load makes the called object the
 * Instance. The enum value picks the folder, and saving creates that folder when it is absent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace caDiy3D
{
    /// <summary>
    /// ライセンス情報（XMLファイル）と体験版の記録（レジストリ）
    /// </summary>
    [Serializable]
    public class LicenseStore
    {
        /// <summary>
        /// ライセンスファイルの置き場所
        /// </summary>
        public enum eAppDataMode
        {
            /// <summary>
            /// Each value indexes DataFolders, CommonData 0 and UserData 1, so the enum and the
            /// array must keep the same order.
            /// </summary>
            CommonData,
            UserData,
        }

        /// <summary>
        /// Starts as a default instance, so Instance is not null before any load.
        /// </summary>
        private static LicenseStore _instance = new LicenseStore();

        [XmlIgnore]
        public static LicenseStore Instance
        {
            get { return _instance; }
            // Assigning null puts a fresh default instance in place instead.
            set { _instance = value ?? new LicenseStore(); }
        }

        /// <summary>
        /// 体験版の記録を置くレジストリキー（HKEY_CURRENT_USER の下）
        /// </summary>
        [XmlIgnore]
        public static string RegistryKeyPath = @"Software\caDiy3D\Trial";

        /// <summary>
        /// ライセンスファイルのフォルダ（CommonData, UserData の順）
        /// </summary>
        [XmlIgnore]
        public static string[] DataFolders =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "caDiy3D"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "caDiy3D"),
        };

        /// <summary>
        /// The same file name is used in both folders.
        /// </summary>
        const string LICENSE_FILE_NAME = "License.xml";

        public string UserName { get; set; } = "";
        public string MailAddress { get; set; } = "";
        public string ClinkEyes { get; set; } = "";

        /// <summary>
        /// 体験開始日
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 体験を始めたバージョンのメジャー番号
        /// </summary>
        public int MajerVersion { get; set; } = FileVersionInfo.GetVersionInfo(typeof(LicenseStore).Assembly.Location).ProductMajorPart;

        static string FilePath(eAppDataMode mode)
        {
            // The mode's numeric value picks the folder, e.g. UserData joins the roaming
            // application data subfolder with the file name.
            return Path.Combine(DataFolders[(int)mode], LICENSE_FILE_NAME);
        }

        /// <summary>
        /// ライセンスファイルを読み込み Instance を置き換える。無い、または壊れていれば false
        /// </summary>
        public bool LoadFromXmlFile(eAppDataMode mode)
        {
            // FileMode.Open throws on a missing file, and bad XML throws during deserialization;
            // any exception returns false and leaves Instance as it was.
            try
            {
                using (FileStream fs = new FileStream(FilePath(mode), FileMode.Open, FileAccess.Read))
                {
                    // The loaded object replaces the static Instance, not this. XmlSerializer
                    // builds it with the parameterless constructor, so an element absent from the
                    // file keeps its default, such as the running build's major version.
                    Instance = (LicenseStore)new XmlSerializer(typeof(LicenseStore)).Deserialize(fs);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンスファイルに書き込む
        /// </summary>
        public void SaveToXmlFile(eAppDataMode mode)
        {
            // The folder is created first and left alone if it exists; FileMode.Create truncates
            // an older file, and write errors are not caught here.
            Directory.CreateDirectory(DataFolders[(int)mode]);
            using (FileStream fs = new FileStream(FilePath(mode), FileMode.Create, FileAccess.Write))
            {
                // Only the public read-write instance properties without XmlIgnore are written:
                // user name, mail address, ClinkEyes, StartDate and MajerVersion.
                new XmlSerializer(typeof(LicenseStore)).Serialize(fs, this);
            }
        }

        /// <summary>
        /// 体験版の記録をレジストリから読み込む。無い、または読めなければ false
        /// </summary>
        public bool LoadFromRegistry()
        {
            try
            {
                // Opened read-only; a missing key returns false before any field changes.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
                {
                    if (key == null)
                    {
                        return false;
                    }
                    // StartDate was saved as the text of ToBinary, so it is parsed back to a long.
                    // A missing value converts to 0, which gives DateTime.MinValue, and a missing
                    // version also reads as 0.
                    StartDate = DateTime.FromBinary(Convert.ToInt64(key.GetValue(nameof(StartDate))));
                    MajerVersion = Convert.ToInt32(key.GetValue(nameof(MajerVersion)));
                }
                // Instance is replaced only after both conversions succeed; a conversion error
                // jumps to the false return first.
                Instance = this;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 体験版の記録をレジストリに書き込む
        /// </summary>
        public void SaveToRegistry()
        {
            // CreateSubKey opens the key for writing and creates it if it doesn't exist yet.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
            {
                // ToBinary keeps the DateTimeKind with the ticks, and the result is stored as a
                // string value that LoadFromRegistry parses with Convert.ToInt64.
                key.SetValue(nameof(StartDate), StartDate.ToBinary().ToString());
                // An int is stored as a DWORD value.
                key.SetValue(nameof(MajerVersion), MajerVersion);
            }
        }
    }
}
