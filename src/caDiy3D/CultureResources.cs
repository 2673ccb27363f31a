using System.Globalization;
using System.Threading;

namespace caDiy3D
{
    /// <summary>
    /// 表示言語（カルチャ）の取得と切り替え
    /// </summary>
    public static class CultureResources
    {
        /// <summary>
        /// 日本語カルチャ
        /// </summary>
        public static readonly CultureInfo JapanCulture = new CultureInfo("ja-JP");

        /// <summary>
        /// 設定ファイルに保存されたカルチャを取得（無い、または不正ならOSのUIカルチャ）
        /// </summary>
        public static CultureInfo getCultureInfo()
        {
            _2xSettings settings = new _2xSettings();
            settings.LoadFromXmlFile();

            string name = _2xSettings.Instance.Culture;
            if (!string.IsNullOrEmpty(name))
            {
                try
                {
                    return CultureInfo.GetCultureInfo(name);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// UIカルチャとリソースのカルチャを変更
        /// </summary>
        public static void ChangeCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Properties.Resources.Culture = culture;
        }
    }
}
