/*
 * Decides and applies the display language. getCultureInfo loads the settings file and uses the
 * culture name saved there; otherwise it falls back to Japanese or en-US depending on the OS UI
 * language. ChangeCulture applies one culture to the current thread, to the default for new
 * threads and to the resource class.
 */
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
        /// 設定ファイルに保存されたカルチャを取得（無い、または不正ならOSの言語: 日本語か英語）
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
                    // An unknown name throws CultureNotFoundException, which is swallowed so the
                    // OS fallback below applies. For example, with an OS UI language of de-DE the
                    // result is en-US.
                    return CultureInfo.GetCultureInfo(name);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            // 言語の一覧にあるのは日本語と英語 (en-US) だけ: OS の言語が日本語でなければ英語
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == JapanCulture.TwoLetterISOLanguageName ? JapanCulture : CultureInfo.GetCultureInfo("en-US");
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
