/*
 * Drives application startup. A helper process gates launch, the saved settings take the current
 * UI culture, and the stored license picks an ExecuteMode before any main window exists. License
 * data is tried from the common data file, then the user data file, then the registry trial
 * record; CheckValidityLicense and calculateRemainingDays set ExeMode as a side effect. Trial
 * modes hold a named mutex to allow a single instance, and Application_Exit releases it. Each
 * startup path either shuts down, or shows a splash window and sets StartupUri so WPF opens the
 * main window, leaving LimitMode, AllLimitMode and QuickStartShow for other code to read.
 */
using System;
using System.Linq;
using System.Windows;

using System.IO;
using System.Windows.Interop;
using System.Globalization;
using System.Threading;
using System.Diagnostics;

using System.IO.Pipes;
using System.Xml.Serialization;

using Microsoft.Win32;
using App.Strings;


namespace caDiy3D
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        //-------------------------------------------------------------
        /// <summary>
        /// Culture
        /// </summary>
        public CultureInfo curCulture = CultureInfo.CurrentUICulture;

        //-------------------------------------------------------------
        /// <summary>
        /// Key名
        /// </summary>
        string REG_KEY_NAME = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

        /// <summary>
        /// バージョン情報
        /// </summary>
        FileVersionInfo obVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

        //-------------------------------------------------------------
        private SplashWindow _Splash = null;

        /// <summary>
        /// Read-only from outside, but Application_Startup writes the _Splash field directly. It
        /// stays null on every path that shuts down, so readers must check for null.
        /// </summary>
        public SplashWindow Splash
        {
            get { return _Splash; }
            private set { _Splash = value; }
        }

        //-------------------------------------------------------------
        //使用モード
        public bool LimitMode = false;
        /// <summary>
        /// Startup sets these flags per mode. Trial gives LimitMode false and AllLimitMode true,
        /// past trial gives both true, and a registered mode or a license that passes
        /// CheckValidityLicense leaves or sets both false.
        /// </summary>
        public bool AllLimitMode = false;
        public bool QuickStartShow = false;           //Today's tipが表示されていない時にTraialWindowでQuick Startボタン押下

        /// <summary>
        /// Starts as trial and is overwritten during startup, including inside CheckValidityLicense
        /// and calculateRemainingDays. Its final value chooses which startup branch runs.
        /// </summary>
        public ExecuteMode ExeMode = ExecuteMode.eModeTraial;
        /// <summary>
        /// Holds the first command-line argument after the executable path, or stays empty when
        /// none is given.
        /// </summary>
        public string OpenFileName = "";
        public bool DebugMode = false;

        //-------------------------------------------------------------
        //二重起動禁止用のミューテックス
        Mutex m_obMutex = null;

        //-------------------------------------------------------------
        /// <summary>
        /// 起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        void Application_Startup(object sender, StartupEventArgs e)
        {
            //-------------------
            //OpenGLのバージョンチェック
            {
                // The culture is resolved and applied before any resource string is read, so every
                // message shown below uses the chosen language.
                curCulture = CultureResources.getCultureInfo();

                //リソースファイルの読み込みのためのカルチャの変更
                CultureResources.ChangeCulture(curCulture);

                //保存されたパラメータを再読込
                _2xSettings settings = new _2xSettings();
                // The reloaded values are then reached through _2xSettings.Instance, where the
                // culture name is overwritten and saved, so the stored settings record the
                // language in use.
                settings.LoadFromXmlFile();

                //アプリケーションデータの言語を上書き
                _2xSettings settingsIntance = _2xSettings.Instance;

                settingsIntance.Culture = curCulture.Name;

                settingsIntance.SaveToXmlFile();

                try
                {
                    // Runs a helper executable from the application folder with fixed arguments
                    // and blocks until it ends. Exit codes 0 and 1 mean the check failed, so the
                    // user is told and the app shuts down before any license work.
                    Process p = System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + StringTable.goi(), StringTable.goj());
                    p.WaitForExit();
                    // Any other exit code, negative ones included, lets startup continue. An
                    // exception from starting or waiting is swallowed, so a helper that cannot run
                    // does not stop the app.
                    if (p.ExitCode < 2 && p.ExitCode >= 0)
                    {
                        MessageBox.Show(caDiy3D.Properties.Resources.mainmsgOpenGlVersionMismatch, REG_KEY_NAME, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.Shutdown();
                        return;
                    }
                }
                catch
                {
                }
            }

            System.Console.WriteLine(System.Environment.CommandLine);

            //多重起動禁止の前に、コマンドラインから引数取得
            //モード変数へ、最初の引数よりセットする
            string[] cmds = System.Environment.GetCommandLineArgs();

            OpenFileName = "";
            // Element 0 of GetCommandLineArgs is the program itself, so a file argument exists
            // only with at least two entries; any further arguments are ignored.
            if (cmds.Count() >= 2)
            {
                OpenFileName = cmds[1];
            }

            if (OpenFileName != "")
            {
                // The argument is copied into a RemoteMessageWindow's text box, and any exception
                // from that assignment is swallowed.
                RemoteMessageWindow Msg = new RemoteMessageWindow();

                //Windowのプロパティに設定
                try
                {
                    Msg.RemoteMessage.Text = OpenFileName;
                }
                catch
                {
                }
            }

            //-------------------------------------------------------------
            //コモンユーザ→ライセンスファイル読み込み→認証ライセンスのタイプチェック
            LicenseStore obIceLens = LicenseStore.Instance;

            //-------------------
            //モードチェック
            ExeMode = ExecuteMode.eModeTraial;
            // Stays 0 unless the registry trial path computes a value; it is handed to
            // NowTrialWindow.
            int remainingDays = 0;
            bool loadResult = false;

            //コモンユーザーの読み込み
            if (obIceLens.LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData))
            {
                obIceLens = LicenseStore.Instance; // LoadFromXmlFile時に、コモンデータがそのままユーザーデータにコピーされてしまうのでInstanceを2回書いて、回避する処理が必要
                // CheckValidityLicense both returns the result and sets ExeMode, so loadResult
                // only decides whether the user data file is tried next.
                loadResult = CheckValidityLicense(obIceLens);
            }

            //コモンユーザーの読み込みに失敗して、ユーザーデータはあるかも？
            if (!loadResult && obIceLens.LoadFromXmlFile(LicenseStore.eAppDataMode.UserData))
            {
                obIceLens = LicenseStore.Instance; // LoadFromXmlFile時に、コモンデータがそのままユーザーデータにコピーされてしまうのでInstanceを2回書いて、回避する処理が必要
                loadResult = CheckValidityLicense(obIceLens);
            }

            // Reached only when neither license file validated, because a successful
            // CheckValidityLicense has already moved ExeMode away from trial.
            if (ExeMode == ExecuteMode.eModeTraial)
            {
                //レジストリからの読み込みに失敗
                if (!obIceLens.LoadFromRegistry())
                {
                    //データを初期化して、それをレジストリに書く
                    obIceLens.SaveToRegistry();
                    // No trial record exists yet, so one is written now and the full 30 days are
                    // granted; later runs read this record back.
                    ExeMode = ExecuteMode.eModeTraial;
                    remainingDays = 30;
                }
                else
                {
                    obIceLens = LicenseStore.Instance;

                    //Majorバージョンのチェック
                    DateTime dt = obIceLens.StartDate;

                    int sMajerVersion = obIceLens.MajerVersion;

                    string msg = caDiy3D.Properties.Resources.appHandleImproperlyMsg;

                    // A record written under a different product major version ends the trial at
                    // once instead of carrying over its remaining days.
                    if (sMajerVersion != obVersionInfo.ProductMajorPart)
                    {
                        //MajerVersionが違うなら、継続体験は発生しない
                        MessageBox.Show(msg, REG_KEY_NAME, MessageBoxButton.OK, MessageBoxImage.Error);

                        ExeMode = ExecuteMode.eModePastTraial;
                        remainingDays = 0;
                    }
                    else
                    {
                        // 動作モード決定
                        remainingDays = calculateRemainingDays(dt);
                        // calculateRemainingDays may itself set past trial and return 0, and this
                        // branch then confirms that mode.
                        if (remainingDays > 0)
                        {
                            ExeMode = ExecuteMode.eModeTraial;
                        }
                        else
                        {
                            ExeMode = ExecuteMode.eModePastTraial;
                            remainingDays = 0;
                        }
                    }
                }
            }

            // Cleared before the mode branches so a splash window exists only on paths that go on
            // to the main window.
            _Splash = null;

            //-------------------
            // Traial、PastTraialにおいて、多重起動をチェック
            if (ExeMode == ExecuteMode.eModeTraial || ExeMode == ExecuteMode.eModePastTraial)
            {
                // Only trial and past-trial runs take the named mutex, so registered modes can run
                // several instances. WaitOne with a zero timeout returns at once, and false means
                // another process holds it.
                m_obMutex = new Mutex(false, REG_KEY_NAME);
                if (m_obMutex.WaitOne(0, false) == false)
                {
                    MessageBox.Show(caDiy3D.Properties.Resources.appmsgrunning, REG_KEY_NAME, MessageBoxButton.OK, MessageBoxImage.Information);

                    // Mutexの呼び出しを終了
                    m_obMutex.Close();
                    // Nulling the field stops Application_Exit from releasing a mutex this process
                    // never acquired.
                    m_obMutex = null;

                    //アプリケーションの終了
                    this.Shutdown();
                    return;
                }
            }
            //-------------------
            //モードチェック  Shutdownメソッドはこの時点では、 コンストラクタで抜けるだけ。
            if (ExeMode == ExecuteMode.eMode_CP_Registed)
            {
                //登録データを全部チェック
                obIceLens = LicenseStore.Instance;
                // In this mode the MailAddress field carries an expiry date. Three StringTable
                // substrings are removed and the rest is parsed as a DateTime; text that does not
                // parse ends the app with exit code -1.
                string value = obIceLens.MailAddress.Replace(StringTable.cwa(), "").Replace(StringTable.cwb(), "").Replace(StringTable.cwc(), "");

                DateTime dtNow = DateTime.Now;
                DateTime dt;
                if (DateTime.TryParse(value, out dt))
                {
                    TimeSpan span = dt - dtNow;
                    // TimeSpan.Days truncates toward zero, so an expiry up to a day in the past
                    // still counts as valid. For example, an expiry 20 hours ago gives Days 0 and
                    // continues, while 30 hours ago gives -1 and takes the expired branch.
                    if (span.Days >= 0)
                    {
                        _Splash = new SplashWindow();
                        _Splash.Show();

                        //-------------------
                        // MainWindowを表示させて、このまま動作を続行
                        this.StartupUri = new System.Uri(StringTable.gok(), UriKind.Relative);
                    }
                    else
                    {
                        MessageBox.Show(caDiy3D.Properties.Resources.mainAppMsgExpiryDate, caDiy3D.Properties.Resources.mainAppMsgExpiryDateHeader, MessageBoxButton.OK, MessageBoxImage.Information);

                        // With the default shutdown mode, closing this dialog (the only open
                        // window) would end the application before the main window opens. Explicit
                        // mode keeps it running until Shutdown is called.
                        Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                        PastTrialWindow obPastTrialWindow = new PastTrialWindow(true);

                        LimitMode = true;
                        AllLimitMode = true;
                        bool? result = obPastTrialWindow.ShowDialog();

                        if (result == true)
                        {
                            // The common license file is re-read only when the dialog reports a
                            // registration. A license that passes CheckValidityLicense clears both
                            // limit flags; every other outcome drops to past trial with both flags
                            // still set.
                            if (obPastTrialWindow.IsDoRegistryProcess)
                            {
                                if (obIceLens.LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData))
                                {
                                    obIceLens = LicenseStore.Instance; // LoadFromXmlFile時に、コモンデータがそのままユーザーデータにコピーされてしまうのでInstanceを2回書いて、回避する処理が必要
                                    if (CheckValidityLicense(obIceLens))
                                    {
                                        LimitMode = false;
                                        AllLimitMode = false;
                                    }
                                    else
                                    {
                                        ExeMode = ExecuteMode.eModePastTraial;
                                    }
                                }
                                else
                                {
                                    ExeMode = ExecuteMode.eModePastTraial;
                                }
                            }
                            else
                            {
                                ExeMode = ExecuteMode.eModePastTraial;
                            }

                            _Splash = new SplashWindow();
                            _Splash.Show();

                            //-------------------
                            // MainWindowを表示させて、このまま動作を続行
                            this.StartupUri = new System.Uri(StringTable.gok(), UriKind.Relative);
                        }
                        else
                        {
                            // Cancelling the dialog ends the app with exit code -1, and no
                            // StartupUri is set.
                            System.Windows.Application.Current.Shutdown(-1);
                        }
                    }
                }
                else
                {
                    // アプリケーションの終了
                    System.Windows.Application.Current.Shutdown(-1);
                }
            }
            //-------------------
            //モードチェック
            else if (ExeMode == ExecuteMode.eModeTraial)
            {
                System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                NowTrialWindow obNowTrialWindow = new NowTrialWindow(remainingDays);

                LimitMode = false;
                AllLimitMode = true;
                // The dialog result decides the path: true goes on to the main window, and false
                // or null exits with -1.
                bool? result = obNowTrialWindow.ShowDialog();

                if (result == true)
                {
                    // QuickStartShow is set only for the quick start choice; other start modes
                    // leave it false.
                    if (obNowTrialWindow.StartMode == TrialStartMode.e_TrialQuickStart)
                    {
                        QuickStartShow = true;
                    }

                    // The dialog may have registered a license, so the common file is re-read. A
                    // valid license lifts all limits; otherwise the trial limits stay.
                    if (obIceLens.LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData))
                    {
                        obIceLens = LicenseStore.Instance; // LoadFromXmlFile時に、コモンデータがそのままユーザーデータにコピーされてしまうのでInstanceを2回書いて、回避する処理が必要
                        if (CheckValidityLicense(obIceLens))
                        {
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }

                    _Splash = new SplashWindow();
                    _Splash.Show();

                    //-------------------
                    // MainWindowを表示させて、このまま動作を続行
                    this.StartupUri = new System.Uri(StringTable.gok(), UriKind.Relative);
                }
                else
                {
                    // アプリケーションの終了
                    System.Windows.Application.Current.Shutdown(-1);
                }
            }
            else if (ExeMode == ExecuteMode.eModePastTraial)
            {
                System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                PastTrialWindow obPastTrialWindow = new PastTrialWindow();

                LimitMode = true;
                AllLimitMode = true;
                bool? result = obPastTrialWindow.ShowDialog();

                if (result == true)
                {
                    if (obIceLens.LoadFromXmlFile(LicenseStore.eAppDataMode.CommonData))
                    {
                        obIceLens = LicenseStore.Instance; // LoadFromXmlFile時に、コモンデータがそのままユーザーデータにコピーされてしまうのでInstanceを2回書いて、回避する処理が必要
                        if (CheckValidityLicense(obIceLens))
                        {
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }

                    _Splash = new SplashWindow();
                    _Splash.Show();

                    //-------------------
                    // MainWindowを表示させて、このまま動作を続行
                    this.StartupUri = new System.Uri(StringTable.gok(), UriKind.Relative);
                }
                else
                {
                    // アプリケーションの終了
                    System.Windows.Application.Current.Shutdown(-1);
                }
            }
            else
            {
                // Registered mode goes straight to the splash and main window, with no dialog and
                // no mutex.
                _Splash = new SplashWindow();
                _Splash.Show();

                //-------------------
                LimitMode = false;
                AllLimitMode = false;

                //-------------------
                // MainWindowを表示させて、このまま動作を続行
                this.StartupUri = new System.Uri(StringTable.gok(), UriKind.Relative);
            }
        }

        /// <summary>
        /// Picks validator checks by the running product's major version and feeds each one
        /// MailAddress and ClinkEyes. The first check whose result differs from its constant
        /// decides the mode, so order matters where more than one could pass. Returns false and
        /// leaves ExeMode untouched when no check passes or the major version is not 1, 2 or 3.
        /// </summary>
        private bool CheckValidityLicense(LicenseStore obIceLens)
        {
            LicenseValidator iw3 = new LicenseValidator();

            switch (obVersionInfo.ProductMajorPart)
            {
                case 1:
                    {
                        // Version 1 has a single check; any result other than its constant counts
                        // as a full registration.
                        if (iw3.Get_caDIY(obIceLens.MailAddress, obIceLens.ClinkEyes) != 29)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            return true;
                        }
                    }
                    break;
                case 2:
                    {
                        if (iw3.Get_caDIY_Double(obIceLens.MailAddress, obIceLens.ClinkEyes) != 9439)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            return true;
                        }
                        // Reached only when the previous check returned its constant. Passing here
                        // gives eMode_CP_Registed, whose startup path then checks the expiry date
                        // held in MailAddress.
                        if (iw3.Get_caDIY_Double_Hit(obIceLens.MailAddress, obIceLens.ClinkEyes) != 2285)
                        {
                            ExeMode = ExecuteMode.eMode_CP_Registed;
                            return true;
                        }
                        if (iw3.Get_caDIY_Add(obIceLens.MailAddress, obIceLens.ClinkEyes) != 5417)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            return true;
                        }
                    }
                    break;
                case 3:
                    {
                        // Version 3 tries three checks in order. The first two give full
                        // registration, and only the third gives eMode_CP_Registed.
                        if (iw3.Get_caDIY_Triple(obIceLens.MailAddress, obIceLens.ClinkEyes) != 5056)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            return true;
                        }
                        if (iw3.Get_caDIY_Multi(obIceLens.MailAddress, obIceLens.ClinkEyes) != 2430)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            return true;
                        }
                        if (iw3.Get_caDIY_Triple_Score(obIceLens.MailAddress, obIceLens.ClinkEyes) != 7420)
                        {
                            ExeMode = ExecuteMode.eMode_CP_Registed;
                            return true;
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Counts a 31-day window from dtStart and returns the whole days left. For example, a
        /// trial started about 10.5 days ago gives 31 − 10.5 = 20.5, reported as 20. If more than
        /// 30 days would remain, which happens when dtStart is not before now, or if the clock loop
        /// fails, it shows an error, sets past trial and returns 0.
        /// </summary>
        private int calculateRemainingDays(DateTime dtStart)
        {
            //残り日数の判定
            //現在の時間を取得
            DateTime dtNow = DateTime.Now;

            int cnt = 0;
            bool sErr = false;
            // Re-reads the clock while the tick count is an exact multiple of 10,000 ticks, a
            // whole millisecond. After 21 such reads in a row it stops and sets sErr, which leads
            // to the error path below.
            while (dtNow.Ticks % 10000 == 0)
            {
                //変数に代入し続けるとエラーになるよう、外部から修正されデバックモードの検出ルーチン
                cnt++;
                dtNow = DateTime.Now;

                if (cnt > 20)
                {
                    sErr = true;
                    break;
                }
            }

            TimeSpan tsDiff = dtNow - dtStart;
            TimeSpan tsLeft;
            // The 30 + 1 makes a 31-day window, so a run within the first day still reports 30
            // days left.
            tsLeft = new TimeSpan(30 + 1, 0, 0, 0);
            tsLeft = tsLeft - tsDiff;

            if (tsLeft.Days > 30 || sErr)
            {
                string msg = caDiy3D.Properties.Resources.appHandleImproperlyMsg;
                MessageBox.Show(msg, REG_KEY_NAME, MessageBoxButton.OK, MessageBoxImage.Error);

                // アプリケーションの終了
                ExeMode = ExecuteMode.eModePastTraial;
                return 0;
            }

            // This is zero or negative once the window has passed; the caller treats any value not
            // above 0 as an ended trial.
            return tsLeft.Days;

        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        void Application_Exit(object sender, ExitEventArgs e)
        {
            // m_obMutex is non-null only after WaitOne succeeded in Application_Startup, so this
            // release matches that acquisition.
            if (m_obMutex != null)
            {
                // ミューテックスを開放
                m_obMutex.ReleaseMutex();
                m_obMutex.Close();
            }
        }

        //-------------------------------------------------------------
        public enum ExecuteMode
        {
            eModeTraial = 0,
            eModePastTraial,
            eModeRegisted,
            eMode_CP_Registed,
        };
    }

    //-------------------------------------------------------------
    /// <summary>
    /// LayerPanel用クラス
    /// </summary>
    [Serializable]
    public class LayerVisibleInfo
    {
        private bool _Visibled;
        /// <summary>
        /// 表示状態
        /// </summary>
        public bool Visibled
        {
            get { return _Visibled; }
            set { _Visibled = value; }
        }

        private int _LayerID;
        public int LayerID
        {
            get { return _LayerID; }
            set { _LayerID = value; }
        }

        /// <summary>
        /// A new entry is visible, and its LayerID is -1 until one is assigned.
        /// </summary>
        public LayerVisibleInfo()
        {
            _Visibled = true;
            _LayerID = -1;
        }
    }



    //-------------------------------------------------------------
    //-------------------------------------------------------------
    /// <summary>
    /// EventArgsを継承したクラス
    /// </summary>
    public class EventLayerTextArgs : System.EventArgs
    {
        /// <summary>
        /// Defaults to true, so a new instance is enabled and has empty text unless the code
        /// raising the event changes them.
        /// </summary>
        private bool _enable = true;
        public bool Enabled
        {
            get { return _enable; }
            set { _enable = value; }
        }

        private string _text = "";
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
