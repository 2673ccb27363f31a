/*
 * Checks licence records, settings and culture switching with every storage place redirected. The
 * constructor points _2xSettings.FilePath and LicenseStore.DataFolders into a fresh temporary
 * directory, and RegistryKeyPath at a key named by a new GUID. Dispose deletes the directory.
 * After each load the tests read the values back through the static Instance. Tests that change
 * the UI culture restore it in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using caDiy3D;
using Xunit;

namespace caDiy3D.Tests
{
    public class StartupTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "caDiy3D.Tests." + Guid.NewGuid().ToString("N"));

        public StartupTests()
        {
            Directory.CreateDirectory(m_Dir);
            _2xSettings.FilePath = Path.Combine(m_Dir, "settings.xml");
            // The test writes a broken License.xml into index 0 to make the CommonData read fail.
            LicenseStore.DataFolders = new[] { Path.Combine(m_Dir, "common"), Path.Combine(m_Dir, "user") };
            // A new key name for each instance means no record exists yet, so the first
            // LoadFromRegistry returns false.
            LicenseStore.RegistryKeyPath = @"Software\caDiy3D.Tests\" + Guid.NewGuid().ToString("N");
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void TrialRecordIsWrittenThenReadFromTheRegistry()
        {
            LicenseStore store = new LicenseStore();
            Assert.False(store.LoadFromRegistry());

            DateTime start = new DateTime(2026, 11, 30, 10, 0, 0);
            store.StartDate = start;
            store.MajerVersion = 2;
            store.SaveToRegistry();

            LicenseStore read = new LicenseStore();
            Assert.True(read.LoadFromRegistry());
            Assert.Same(read, LicenseStore.Instance);
            Assert.Equal(start, read.StartDate);
            Assert.Equal(2, read.MajerVersion);
        }

        [Fact]
        public void LicenceFileIsReadBackAndAMissingOrBrokenOneFails()
        {
            LicenseStore store = new LicenseStore { UserName = "user", MailAddress = "id-1", ClinkEyes = "key-1" };
            // No licence file has been written yet, so loading fails.
            Assert.False(store.LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData));

            store.SaveToXmlFile(LicenseStore.eAppDataMode.CommonData);
            Assert.True(new LicenseStore().LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData));
            Assert.Equal("id-1", LicenseStore.Instance.MailAddress);
            Assert.Equal("key-1", LicenseStore.Instance.ClinkEyes);
            // The record was saved to common data only, so the user-data read finds nothing.
            Assert.False(new LicenseStore().LoadFromXmlFile(LicenseStore.eAppDataMode.UserData));

            File.WriteAllText(Path.Combine(LicenseStore.DataFolders[0], "License.xml"), "<LicenseStore><Mail");
            // A cut-off XML file makes the load return false instead of throwing.
            Assert.False(new LicenseStore().LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData));
        }

        [Fact]
        public void TheProgramsEditionIsCheckedAndItsKeyRefused()
        {
            int edition = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(ModelUtility).Assembly.Location).ProductMajorPart;
            // The assembly's product major version must be between 1 and 3.
            Assert.InRange(edition, 1, 3);
            // An empty first argument with key-1 must give an error text that is not empty.
            Assert.NotEqual(string.Empty, ModelUtility.LicenseCheckError("", "key-1", edition));
        }

        [Fact]
        public void SettingsKeepTheCultureAcrossSaveAndLoad()
        {
            _2xSettings settings = new _2xSettings { Culture = "ja-JP", FloorGridPitch = 0.05f, SceneBackgroundMode = BackgroundMode.e_Background3 };
            settings.AddMatHistory("1\tA\tB");
            settings.SaveToXmlFile();

            new _2xSettings().LoadFromXmlFile();
            Assert.Equal("ja-JP", _2xSettings.Instance.Culture);
            Assert.Equal(0.05f, _2xSettings.Instance.FloorGridPitch);
            Assert.Equal(BackgroundMode.e_Background3, _2xSettings.Instance.SceneBackgroundMode);
            Assert.Equal(new[] { "1\tA\tB" }, _2xSettings.Instance.MatUsedHistory);
            // Once settings with ja-JP are loaded, getCultureInfo gives the Japanese culture.
            Assert.Equal(CultureResources.JapanCulture, CultureResources.getCultureInfo());
        }

        [Fact]
        public void HistoriesKeepTheNewestAndThePinnedMaterials()
        {
            _2xSettings settings = new _2xSettings();
            settings.AddMatHistory("1\tpinned\tB\t");
            for (int i = 0; i < _2xSettings.INT_MAT_HISTORY_MAX; i++)
                settings.AddMatHistory("1\t" + i + "\tB");
            Assert.Equal(_2xSettings.INT_MAT_HISTORY_MAX, settings.MatUsedHistory.Count);
            // After INT_MAT_HISTORY_MAX new entries the entry with the trailing tab is still kept,
            // now last, while the oldest plain entry "0" is pushed out.
            Assert.Equal("1\tpinned\tB\t", settings.MatUsedHistory[settings.MatUsedHistory.Count - 1]);
            Assert.DoesNotContain("1\t0\tB", settings.MatUsedHistory);

            settings.AddHistory("a.xml");
            settings.AddHistory("b.xml");
            settings.AddHistory("A.xml");
            // The newest file comes first, and A.xml replaces a.xml, so case is ignored when
            // looking for duplicates.
            Assert.Equal(new[] { "A.xml", "b.xml" }, settings.FileHistory);
        }

        [Fact]
        public void ABrokenSettingsFileFallsBackToTheSystemLanguageInTheLanguageList()
        {
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                // The settings file stops in the middle of an element, so loading it cannot
                // succeed.
                File.WriteAllText(_2xSettings.FilePath, "<_2xSettings><Culture>");
                // A system language the list lacks starts in English.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("en-US", CultureResources.getCultureInfo().Name);
                // After the broken file, the stored Culture is empty.
                Assert.Equal("", _2xSettings.Instance.Culture);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void ChangingTheCultureSwitchesTheResources()
        {
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureResources.ChangeCulture(CultureResources.JapanCulture);
                Assert.Equal(CultureResources.JapanCulture, CultureInfo.CurrentUICulture);
                // ChangeCulture must switch both the thread's UI culture and the culture the
                // resources use.
                Assert.Equal(CultureResources.JapanCulture, caDiy3D.Properties.Resources.Culture);
            }
            finally
            {
                CultureResources.ChangeCulture(before);
            }
        }
    }
}
