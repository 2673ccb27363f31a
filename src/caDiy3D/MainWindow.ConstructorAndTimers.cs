/*
 * Builds the main editing window: the constructor creates the cameras, scene lists, undo, print,
 * tutorial and text helpers. It wires the OpenGL control's input and paint events and a set of
 * Windows Forms timers, then loads saved settings into the window bounds, panel widths, ribbon and
 * status-bar toggles and combo boxes. All of this runs in one try block that logs any exception
 * and rethrows it, so a failure anywhere leaves the window unconstructed. The four tick handlers
 * here drive a one-turn camera spin, an auto-play tour through layers that have saved cameras, a
 * fade-in of drawing opacity, and a press-and-hold button animation that fires a rotate or
 * lay-flat action when it ends. Each of them redraws through UpdateGLView with m_Objects and
 * m_Camera. NextSequenceNumber and UpdateNextUniqueId share m_NextUniqueId, so new objects get IDs
 * above any loaded ones.
 */
using App.Strings;
using telvoVia;
using Fluent;
using OpenTK;
using OpenTK.Graphics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Animation;

namespace caDiy3D
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : RibbonWindow
    {
        #region 新規
        /// <summary>
        /// Order matters here. InitializeComponent must run before any named XAML element is
        /// touched. The sound, balloon and fader objects must exist before settings are loaded, so
        /// their flags can be applied. The remote message timer is created last, so its handler
        /// only ever sees a fully built window.
        /// </summary>
        public MainWindow()
        {
            m_histroyMatItems = new List<HistoryMatListItems>();
            m_PrevAdjustValueX = 999999f;
            m_PrevAdjustValueY = 999999f;
            // IDs start at 1. NextSequenceNumber hands them out one at a time, and
            // UpdateNextUniqueId moves this past the largest ID in a loaded list.
            m_NextUniqueId = 1;
            m_Storyboard = new Storyboard();
            // Keeps the default color format, depth, accumulator format, buffer count and stereo
            // flag, but asks for an 8-bit stencil buffer and 8 samples. This mode is passed to the
            // GLControl created further down.
            m_GraphicsMode = new GraphicsMode(GraphicsMode.Default.ColorFormat, GraphicsMode.Default.Depth, 8, 8, GraphicsMode.Default.AccumulatorFormat, GraphicsMode.Default.Buffers, GraphicsMode.Default.Stereo);
            try
            {
                // The window starts disabled. OnRotationTimerTick is the place in this file that
                // sets IsEnabled back to true.
                IsEnabled = false;
                App.Current.MainWindow = this;
                // This window was just made the application's MainWindow, so with
                // OnMainWindowClose, closing it ends the application even while the comment or
                // tutorial windows still exist.
                System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                App app = System.Windows.Application.Current as App;
                // Trial mode means any execute mode other than the two registered ones; the same
                // test is repeated further down for the environment information button.
                m_IsTrialMode = app.ExeMode != App.ExecuteMode.eModeRegisted &&
                     app.ExeMode != App.ExecuteMode.eMode_CP_Registed;

                // デバッグ
                Debug.Listeners.Add(new TextWriterTraceListener(@Console.Out));

                // Default widths, kept only until the saved panel widths from the settings replace
                // them further down.
                m_SidePanelWidth = 330D;
                m_LayoutPanelWidth = 1000D;
                m_StandardPanelWidth = 360D;

                // XAML要素をバインドする
                InitializeComponent();

                // 物品管理機能
                if (app != null)
                {
                    // The limit flag is copied from the application. Further down it goes to
                    // m_FigureState, disables the limit buttons and installs the Print Screen
                    // hotkeys.
                    m_LimitMode = app.LimitMode;
                    m_AllLimitMode = app.AllLimitMode;
                }

                // スプラッシュウィンドウ消去
                if (app.DebugMode && app != null && app.Splash != null)
                {
                    app.Splash.Close();
                }

                UpdateDisableReasons();

                // 言語を切り替える
                Fluent.Ribbon.Localization.Culture = new CultureInfo(app.curCulture.Name);

                // カメラを作成する
                this.m_Camera = new ViewCamera();
                this.m_SubCamera = new ViewCamera();

                this.m_ModelCamera = new ModelCamera();
                this.m_ModelScene = new ModelScene();
                this.m_ModelLayers = new ModelLayers();
                this.m_FigureState = new FigureState();
                this.m_RenderState = new RenderState();

                // システム設定を作成する
                this.m_Settings = _2xSettings.Instance;

                // カスタマイズをインスタンス化
                this.m_StandardManager = new _2xStandardManager();
                // Three object lists are created empty; m_Objects is the list that every redraw in
                // this file passes to UpdateGLView.
                this.m_Objects = new List<SceneObject>();
                this.m_SubObjects = new List<SceneObject>();
                this.m_SelectedObjects = new List<SceneObject>();

               // ID記録
                m_PickBuffer = new uint[8192];

                // 文字を作成
                this.m_TextRenderer = new GlTextRenderer();

                this.m_MeshStore = new MeshStore();

                this.m_UndoManager = new UndoManager();

                // バルーンを作成する
                m_Balloon = new BalloonHelper();
                // Pressing Enter in the balloon is routed to OnInputConfirmed.
                m_Balloon.EnterKeyDown += OnInputConfirmed;

                // 印刷プレビューを作成する
                m_PrintPreview = new PrintPreviewRenderer();

                InitializeCutControls();

                // プリントドキュメント
                m_PrintDocument = new PrintDocument();
                // Each page printed through m_PrintDocument is drawn by PrintPreviewPage.
                m_PrintDocument.PrintPage += PrintPreviewPage;

                // 有効範囲を設定する
                m_PrintableArea = new RectangleF(15, 15, 800, 1140);

                // プリンタの用紙サイズを保持用
                m_PaperRect = new Rectangle(0, 0, 830, 1170);

                string csErrorPrintSettingMsg = global::caDiy3D.Properties.Resources.mainPrinterSettingError;

                // The fallback area of 15, 15, 800, 1140 and the 830 by 1170 paper rectangle stay
                // in force unless a printer with a non-empty name supplies its own default page
                // settings.
                try
                {
                    // With no installed printers nothing is shown and the fallback sizes are kept
                    // silently.
                    if (PrinterSettings.InstalledPrinters.Count > 0)
                    {
                        if (m_PrintDocument.PrinterSettings.PrinterName != "")
                        {
                            m_PrintableArea = m_PrintDocument.DefaultPageSettings.PrintableArea;
                            m_PaperRect = new Rectangle(0, 0,
                                                        m_PrintDocument.DefaultPageSettings.PaperSize.Width,
                                                        m_PrintDocument.DefaultPageSettings.PaperSize.Height);
                        }
                        else
                        {
                            // Printers exist but the document has no printer name, so the user is
                            // warned and the fallback sizes stay.
                            System.Windows.MessageBox.Show(csErrorPrintSettingMsg,
                                                           global::caDiy3D.Properties.Resources.mainmsgTtlConf,
                                                           System.Windows.MessageBoxButton.OK,
                                                           System.Windows.MessageBoxImage.Warning);
                        }
                    }
                }
                catch
                {
                    // Any exception while querying printers is swallowed after the same warning,
                    // so construction goes on with whatever sizes were set before the failure.
                    System.Windows.MessageBox.Show(csErrorPrintSettingMsg,
                                                   global::caDiy3D.Properties.Resources.mainmsgTtlConf,
                                                   System.Windows.MessageBoxButton.OK,
                                                   System.Windows.MessageBoxImage.Warning);
                }

                // 用紙の向き (0 が横、1 が縦) と並べ方 (0 は一ページに一つ、1 は四つ)
                comboStackMode.SelectedIndex = 1;
                comboPrintArrangement.SelectedIndex = 0;

                m_HotButton = new HotButtonState();
                // Hover entry and exit on a hot button go to the measurement handlers, and a mode
                // change goes to OnModelingModeChanged. The press-and-hold animation itself is
                // advanced by m_HotButtonTimer in OnHotButtonTimerTick.
                m_HotButton.HotChanged += OnNoOpEvent;
                m_HotButton.HotMouseEnter += OnMeasureSentinelCheck;
                m_HotButton.HotMouseLeave += OnMeasureCleared;
                m_HotButton.ModeChanged += OnModelingModeChanged;

                // 計測移動先制御用初期化
                m_MeasureTargets = new int[] { -1, -1, -1, -1, -1 };
                // All five target slots and the current index start at -1, a value that is not a
                // valid list position.
                m_MeasureTargetIndex = -1;

                // 前回入力
                m_AutoPlayMessage = "";

                // XY座標を保持する
                m_SavedPosition = null;

                // 印刷リスト
                m_PrintList = new List<PrintListItem>();

                // プリンタフラグ
                m_PrintRequested = false;
                m_PrintPreviewing = false;
                m_PrinterName = "";

                // 指示棒
                m_CommentWindow = new CommentInputWindow();
                // The comment window is created hidden. Each CommentChanged it raises resyncs the
                // picture layer through OnCommentChanged.
                m_CommentWindow.Visibility = Visibility.Hidden;
                m_CommentWindow.CommentChanged += OnCommentChanged;

                // チュートリアルの設定
                m_TutorialWindow = new TutorialWindow();

                m_TutorialPlayer = new TutorialPlayer();
                // Each rendering-info update from the tutorial player redraws the screen through
                // OnMessageRenderingInfoUpdated. OnAutoPlayTimerTick also feeds the player its
                // countdown.
                m_TutorialPlayer.MessageRenderingInfoUpdated += OnMessageRenderingInfoUpdated;

                // 初期化
                m_DragVector = new OpenTK.Vector3();

                CommitModelState(true);

                m_SerialStopwatch = new Stopwatch();
                m_SerialStopwatch.Reset();
                m_PlayStopwatch = new Stopwatch();
                m_PlayStopwatch.Reset();

                // カーソル位置の保存
                m_MouseDownPoint = new System.Drawing.Point();
                m_SelectionRect = new Rectangle();
                m_MouseMovePoint = new System.Drawing.Point();
                m_MouseLastPoint = new System.Drawing.Point();

                break1.IsEnabled = false;
                break2.IsEnabled = false;
                breakAll.IsEnabled = false;

                // デフォルトモード
                chkCutPlaneFront.IsChecked = true;
                // The front cut plane is the default, and its checkbox and m_CuttingMode are set
                // together so the UI and the state agree from the start.
                m_CuttingMode = CuttingMode.eCutFront;
                chkCutPlaneFront.IsEnabled = true;
                chkCutFrontVisible.IsEnabled = true;

                // テキストサイズ
                toggleTextSize01.IsChecked = false;
                // Medium text size is checked as the default. The saved ObjectTextSize switch
                // further down may then check one of the other two.
                toggleTextSize02.IsChecked = true;
                toggleTextSize03.IsChecked = false;

                toggleTextSize01.IsEnabled = true;
                toggleTextSize02.IsEnabled = true;
                toggleTextSize03.IsEnabled = true;

                btnLockedOp01.IsEnabled = false;
                btnLockedOp02.IsEnabled = false;
                btnLockedOp03.IsEnabled = false;
                btnLockedOp04.IsEnabled = false;
                btnStandardOp01.IsEnabled = false;
                btnStandardOp02.IsEnabled = false;
                btnStandardOp03.IsEnabled = false;
                btnStandardOp04.IsEnabled = false;
                btnStandardOp05.IsEnabled = false;
                btnStandardOp06.IsEnabled = false;
                btnStandardOp07.IsEnabled = false;
                btnStandardOp08.IsEnabled = false;
                btnStandardOp09.IsEnabled = false;
                btnStandardOp10.IsEnabled = false;
                btnStandardOp11.IsEnabled = false;
                btnStandardOp12.IsEnabled = false;
                btnStandardOp13.IsEnabled = false;
                btnStandardOp14.IsEnabled = false;

                // OpenTK描画コントロール
                glControl = new GLControl(m_GraphicsMode);
                // Rendering setup is attached to the control's Load event, so it runs once the
                // control is loaded rather than here in the constructor. All mouse and keyboard
                // input to the 3D view arrives through the handlers attached below.
                glControl.Load += InitializeRendering;
                glControl.Paint += CanvasPaint;
                glControl.MouseDown += CanvasMouseDown;
                glControl.MouseMove += CanvasMouseMove;
                glControl.MouseUp += OnCanvasMouseUp;
                glControl.MouseWheel += OnMouseWheelAdjust;
                glControl.KeyDown += OnKeyDownShortcut;
                glControl.KeyUp += CanvasKeyUp;
                glControl.PreviewKeyDown += CanvasPreviewKeyDown;
                glControl.MouseDoubleClick += CanvasDoubleClick;
                glControl.LostFocus += CanvasLostFocus;
                // Setting the GLControl as the host's child places the Windows Forms control
                // inside the WPF layout.
                host.Child = glControl;

                // フィギュアモードが変わった時の通知を受ける。
                m_FigureState.FigureModeChanged += OnFigureModeChanged;

                // The figure state gets the same limit flag the window read from the application.
                m_FigureState.IsLimitMode = m_LimitMode;

                // タイマー
                m_ActionTimer = new System.Windows.Forms.Timer();
                // The action timer is created stopped and keeps the default Windows Forms interval
                // of 100 ms.
                m_ActionTimer.Enabled = false;
                m_ActionTimer.Tick += OnActionTimerTick;

                m_MouseTimer = new System.Windows.Forms.Timer();
                // Besides the remote message timer at the end, this is the only timer started in
                // the constructor, ticking every 30 ms. The others stay disabled until other code
                // enables them.
                m_MouseTimer.Enabled = true;
                m_MouseTimer.Interval = 30;
                m_MouseTimer.Tick += OnMouseTimerTick;

                m_NavigationTimer = new System.Windows.Forms.Timer();
                m_NavigationTimer.Enabled = false;
                m_NavigationTimer.Interval = 30;
                m_NavigationTimer.Tick += OnNavigationTick;

                m_DelayTimer = new System.Windows.Forms.Timer();
                m_DelayTimer.Enabled = false;
                m_DelayTimer.Interval = 3000;
                m_DelayTimer.Tick += OnDelayTimerTick;

                m_AutoPlayTimer = new System.Windows.Forms.Timer();
                m_AutoPlayTimer.Enabled = false;
                // One tick per second; OnAutoPlayTimerTick counts these ticks against the chosen
                // camera period.
                m_AutoPlayTimer.Interval = 1000;
                m_AutoPlayTimer.Tick += OnAutoPlayTimerTick;

                m_AutoPlayCount = 0;

                m_RotationTimer = new System.Windows.Forms.Timer();
                m_RotationTimer.Enabled = false;
                // Every 10 ms tick adds m_RotationStep degrees to the camera, so one full turn
                // takes roughly 360 / step ticks.
                m_RotationTimer.Interval = 10;
                m_RotationTimer.Tick += OnRotationTimerTick;

                m_DrawOpacityTimer = new System.Windows.Forms.Timer();
                m_DrawOpacityTimer.Enabled = false;
                // Every 10 ms tick adds 20 to the fader's DrawOpacity until it reaches 100.
                m_DrawOpacityTimer.Interval = 10;
                m_DrawOpacityTimer.Tick += OnDrawOpacityTimerTick;

                m_HotButtonTimer = new System.Windows.Forms.Timer();
                m_HotButtonTimer.Enabled = false;
                // 50 ms per frame of the hot button press-and-hold animation.
                m_HotButtonTimer.Interval = 50;
                m_HotButtonTimer.Tick += OnHotButtonTimerTick;

                m_RecordTimer = new System.Windows.Forms.Timer();
                m_RecordTimer.Enabled = false;
                m_RecordTimer.Interval = 100;
                m_RecordTimer.Tick += OnRecordTimerTick;

                m_RecordFrames = new List<System.Drawing.Bitmap>();
                m_RecordFrameCount = 0;

                // 器の色ギャラリー
                m_ObjectColorGallary = new _2xColorGallary(btnObjectCol01, btnObjectCol02, btnObjectCol03, btnObjectCol00);
                m_LineColorGallary = new _2xColorGallary(btnLineCol01, btnLineCol02, btnLineCol03, btnLineCol00);
                m_ScrewColorGallary = new _2xColorGallary(btnScrewCol01, btnScrewCol02, btnScrewCol03, btnScrewCol00);
                m_PictureForeColorGallary = new _2xColorGallary(btnTextCol01, btnTextCol02, btnTextCol03, btnTextCol00);
                m_StandardWireMeshColorGallary = new _2xColorGallary(btnStandardWireMeshColor01, btnStandardWireMeshColor02, btnStandardWireMeshColor03, btnStandardWireMeshColor00);
                m_StandardDiyMatColorGallary = new _2xColorGallary(btnCurrentDiyMatColor01, btnCurrentDiyMatColor02, btnCurrentDiyMatColor03, btnCurrentDiyMatColor00);
                m_StandardPolygonColorGallary = new _2xColorGallary(btnStandardPolygonColor01, btnStandardPolygonColor02, btnStandardPolygonColor03, btnStandardPolygonColor00);
                m_StandardColorGallary = new _2xColorGallary();

                m_Sound = new SoundPlayer();
                m_DrawFader = new DrawFader();

                // システム設定
                m_Settings.LoadFromXmlFile();
                // Instance is read again after LoadFromXmlFile, so m_Settings refers to whatever
                // the singleton holds once loading is done.
                this.m_Settings = _2xSettings.Instance;
                // The window's position and size come from the saved settings.
                Left = (double)m_Settings.FormLeft;
                Top = (double)m_Settings.FormTop;
                Width = (double)m_Settings.FormWidth;
                Height = (double)m_Settings.FormHeight;

                // サウンドの設定を反映
                this.m_Sound.IsMute = !m_Settings.EffectSound;
                // Mute and hide are the inverse of the stored enable flags, so each flag is
                // negated before it is assigned.
                this.m_Balloon.IsHide = !m_Settings.Balloon;
                m_DrawFader.IsEnabled = m_Settings.StumpMenu;

                cbBandMode.SelectedIndex = 0;
                cbTextMode.SelectedIndex = 0;
                rbtnSceneShadowEnabled.IsChecked = m_Settings.SceneShadowEnabled;
                rbtnSceneFloorEnabled.IsChecked = m_Settings.SceneFloorEnabled;
                rbtnSceneOutlineEnabled.IsChecked = m_Settings.SceneOutlineEnabled;

                rbtnEffectSound.IsChecked = m_Settings.EffectSound;

                rbtnAutoSnap.IsChecked = m_Settings.AutoSnap;
                // Settings that appear on both the ribbon and the status bar set both toggles, so
                // the two controls start in step.
                StatusSnapToggle.IsChecked = m_Settings.AutoSnap;
                rbtnLightFollow.IsChecked = m_Settings.LightFollow;
                StatusLightToggle.IsChecked = m_Settings.LightFollow;
                rbtnBalloon.IsChecked = m_Settings.Balloon;
                rbtnStumpMenu.IsChecked = m_Settings.StumpMenu;
                InvertWheelCheckBox.IsChecked = m_Settings.InvertWheel;
                LoadLastFileCheckBox.IsChecked = m_Settings.LoadLastFile;
                // 前回のファイルを開く: 起動引数のファイルと同じく、描画の準備ができてから開く (OnRemoteMessageTimer)
                if (m_Settings.LoadLastFile && !openedFromCommandLine && m_Settings.FileHistory.Count > 0 && System.IO.File.Exists(m_Settings.FileHistory[0]))
                {
                    // Count is checked before FileHistory[0] is read, and File.Exists drops a path
                    // that is gone, so a moved or deleted last file is simply not queued.
                    remoteReceiver.RemoteMessage.Text = m_Settings.FileHistory[0];
                }


                // フォームの最大化状態を反映
                this.WindowState = System.Windows.WindowState.Normal;

                // サイドパネルの横幅を反映
                m_SidePanelWidth = m_Settings.SidePanelWidth;
                // Column 6 of gridMain holds the side panel, column 0 the layout panel and column
                // 2 the standard panel. These indices must match the column order in the XAML.
                gridMain.ColumnDefinitions[6].Width = new GridLength(m_SidePanelWidth);

                // 教材パネルの横幅を反映
                m_LayoutPanelWidth = m_Settings.LayoutPanelWidth;
                gridMain.ColumnDefinitions[0].Width = new GridLength(m_LayoutPanelWidth);

                // 標準器パネルの横幅を反映
                m_StandardPanelWidth = m_Settings.StandardPanelWidth;
                gridMain.ColumnDefinitions[2].Width = new GridLength(m_StandardPanelWidth);

                // エキスパンダの展開状態をUIに反映 ※配置モードパネル
                expNumber.IsExpanded = m_Settings.ExpanderNumExpanded;
                expDim.IsExpanded = m_Settings.ExpanderDimExpanded;
                expScrew.IsExpanded = m_Settings.ExpanderScrewExpanded;
                expTexture.IsExpanded = m_Settings.ExpanderPictureExpanded;

                // エキスパンダの展開状態をUIに反映 ※標準器モードパネル
                m_FolderExpanderHeight = m_Settings.ExpanderFolderHeight;
                if (m_FolderExpanderHeight > 0.0D)
                {
                    // A saved height of zero or less leaves row 4 at the height given in the XAML.
                    grdFolder.RowDefinitions[4].Height = new GridLength(m_FolderExpanderHeight);
                }

                // エキスパンダの展開状態をUIに反映 ※標準器/オブジェクトマネージャ
                expFolder.IsExpanded = m_Settings.ExpanderFolderExpanded;

                // シーンオプションを反映
                toggleShadow.IsChecked = m_Settings.SceneShadowEnabled;
                toggleGrid.IsChecked = m_Settings.SceneFloorEnabled;
                toggleOutline.IsChecked = m_Settings.SceneOutlineEnabled;
                StatusShadowToggle.IsChecked = m_Settings.SceneShadowEnabled;
                // This is a chained assignment: the floor flag is written to ShowGridToggle, and
                // that result is then written to StatusGridToggle.
                StatusGridToggle.IsChecked = ShowGridToggle.IsChecked = m_Settings.SceneFloorEnabled;

                // グリットの明暗値を反映
                floorBright.Value = (double)m_Settings.FloorMainGridBrightness;
                // The main grid brightness is shown on two controls, floorBright and
                // LightScrollBar.
                LightScrollBar.Value = (double)m_Settings.FloorMainGridBrightness;
                floorTreshold.Value = (double)m_Settings.FloorSubGridBrightness;

                // シーンの描画モードを反映
                switch (m_Camera.SceneDrawMode)
                {
                    // m_Camera was just constructed, so this reflects its initial draw mode. A
                    // mode other than the four listed leaves every draw toggle unchanged.
                    case ModelDrawMode.eDrawEdgeOnly:
                        toggleWireMesh.IsChecked = true;
                        break;

                    case ModelDrawMode.eDrawFaceOnly:
                        toggleSolid.IsChecked = true;
                        break;

                    case ModelDrawMode.eDrawFaceAndEdge:
                        toggleWireSolid.IsChecked = true;
                        break;

                    case ModelDrawMode.eDrawFaceAndEdgeAll:
                        toggleWireSolidHidden.IsChecked = true;
                        break;
                }

                toggleSceneBrightness.IsChecked = true;

                // 背景色を反映
                switch (m_Settings.SceneBackgroundMode)
                {
                    // A background mode other than the three listed checks none of the background
                    // toggles.
                    case BackgroundMode.e_Background1:
                        toggleBackGroundType01.IsChecked = true;
                        break;

                    case BackgroundMode.e_Background2:
                        toggleBackGroundType02.IsChecked = true;
                        break;

                    case BackgroundMode.e_Background3:
                        toggleBackGroundType03.IsChecked = true;
                        break;
                }

                // 器のテキストサイズを反映
                switch (m_Settings.ObjectTextSize)
                {
                    // A size other than the three listed leaves the medium toggle checked from the
                    // defaults above.
                    case TextSize.e_TextSizeLarge:
                        toggleTextSize01.IsChecked = true;
                        break;

                    case TextSize.e_TextSizeMedium:
                        toggleTextSize02.IsChecked = true;
                        break;

                    case TextSize.e_TextSizeSmall:
                        toggleTextSize03.IsChecked = true;
                        break;
                }

                // テキストビルボード状態を反映
                toggleTextBillBoard.IsChecked = m_Settings.ObjectTextBillboard;

                // 遠近感を反映
                cmbPerspective.SelectedIndex = (int)m_Settings.Perspective;

                // グリット間隔を反映
                bool bItemSelected = true;
                // bItemSelected starts true and is cleared only when a tag matches. That way the
                // index 5 fallback below runs only when nothing matched.
                foreach (System.Windows.Controls.ComboBoxItem item1 in cbGridSpace.Items)
                {
                    // Tags are parsed with the invariant culture and compared exactly with the
                    // stored float. A pitch that is not exactly equal to a tag value falls back to
                    // index 5.
                    if (float.Parse(item1.Tag.ToString(), CultureInfo.InvariantCulture) == m_Settings.FloorGridPitch)
                    {
                        cbGridSpace.SelectedItem = item1;
                        bItemSelected = false;
                        break;
                    }
                }
                // The text shows the pitch times 1000, truncated to an int, whether or not a
                // preset matched. For example, a pitch of 0.5 gives 500 and 0.25 gives 250.
                txtGridSpace.Text = string.Format(StringTable.csu(), (int)(m_Settings.FloorGridPitch * 1000f));
                if (bItemSelected == true)
                {
                    cbGridSpace.SelectedIndex = 5;
                }

                // グリット分割数を反映
                foreach (System.Windows.Controls.ComboBoxItem item2 in cbGridSpaceDetail.Items)
                {
                    // Unlike the pitch, a division count with no matching tag leaves
                    // cbGridSpaceDetail's selection as it was, with no fallback index.
                    if (float.Parse(item2.Tag.ToString(), CultureInfo.InvariantCulture) == m_Settings.FloorGridDiv)
                    {
                        cbGridSpaceDetail.SelectedItem = item2;
                        break;
                    }
                }

                // フォント名をコンボボックスに反映
                cbFontList.Items.Clear();
                // The collection is disposed once each installed family's name has been copied
                // into its own new ComboBoxItem.
                using (InstalledFontCollection installedFontCollection = new InstalledFontCollection())
                {
                    System.Drawing.FontFamily[] fonts = installedFontCollection.Families;
                    for (int i = 0; i < fonts.Length; i++)
                    {
                        System.Windows.Controls.ComboBoxItem comboItem = new System.Windows.Controls.ComboBoxItem();
                        comboItem.Content = fonts[i].Name;
                        cbFontList.Items.Add(comboItem);
                    }
                }
                if (cbFontList.Items.Count > 0)
                {
                    // Index -1 leaves no font selected even though the list is filled.
                    cbFontList.SelectedIndex = -1;
                }

                pnlFigureInfo.Visibility = Visibility.Hidden;
                pnlFigureStatus.Visibility = Visibility.Hidden;

                m_ObjectColorGallary.ObjectColor = System.Windows.Media.Color.FromRgb(255, 255, 204);

                // バージョン管理のバージョン取得
                FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                // タイトルバーに表示するバージョン文字列の作成
                string csTitleVersionString = System.IO.Path.GetFileNameWithoutExtension(m_StandardExeName);
                // File major version 2 picks the extended executable name. Version 1 and any other
                // value use the standard name, the same as the initial value.
                switch (myFileVersionInfo.FileMajorPart)
                {
                    case 1:
                        {
                            csTitleVersionString = System.IO.Path.GetFileNameWithoutExtension(m_StandardExeName);
                        }
                        break;

                    case 2:
                        {
                            csTitleVersionString = System.IO.Path.GetFileNameWithoutExtension(m_ExtendedExeName);
                        }
                        break;

                    default:
                        csTitleVersionString = System.IO.Path.GetFileNameWithoutExtension(m_StandardExeName);
                        break;
                }

                // 一時フォルダの作成
                string csTempBase = System.IO.Path.GetTempPath();
                // The folder name joins the title name, the current process ID and StringTable
                // text, so two running instances get different folders. Only the path is built and
                // stored here.
                string csTempSub = csTitleVersionString + StringTable.csx() + System.Diagnostics.Process.GetCurrentProcess().Id.ToString() + StringTable.dgy();
                m_TempFolderPath = System.IO.Path.Combine(csTempBase, csTempSub);

                m_DragObject = null;
                m_HoverObject = null;
                m_WorkObject = new SceneObject();

                // 器フォーム
                DataContext = m_MainViewModel = new caDiy3D.ViewModels.MainViewModel();
                // Theme color changes raised by the view model come back to the window through
                // OnThemeColorChanged.
                m_MainViewModel.ColorViewModel.ThemeColorChanged += new EventHandler<EventArgs>(OnThemeColorChanged);

                // 1.00, 1.00, 0.80 is the float form of the RGB 255, 255, 204 given to the object
                // color gallery above (204 / 255 = 0.8).
                m_PictureBackColor = new OpenTK.Graphics.Color4(1.00f, 1.00f, 0.80f, 1);
                m_PictureObjectFont = new System.Drawing.Font(StringTable.cxv(), 20);

                // レイヤーマネージャー
                InitializeLayerList();

                m_StandardManager.LoadFile();
                LoadPrinterList();
                InitializeStandardViews();
                InitializeHistoryViews();
                InitializeSizeMenus();

                cbLanguage.SelectedItem = app.curCulture;

                // ユーザー通知
                switch (myFileVersionInfo.ProductMajorPart)
                {
                    // Product major version 1 shows only the combo form of information send.
                    // Version 2 shows the tab and both grids and hides the combo. Any other
                    // version hides all four.
                    case 1:
                        toolTabInformationSend.Visibility = Visibility.Collapsed;
                        grdInformationSend.Visibility = Visibility.Collapsed;
                        grdInformationSend2.Visibility = Visibility.Collapsed;
                        cmbInformationSend.Visibility = Visibility.Visible;
                        break;

                    case 2:
                        toolTabInformationSend.Visibility = Visibility.Visible;
                        grdInformationSend.Visibility = Visibility.Visible;
                        grdInformationSend2.Visibility = Visibility.Visible;
                        cmbInformationSend.Visibility = Visibility.Collapsed;
                        break;

                    default:
                        toolTabInformationSend.Visibility = Visibility.Collapsed;
                        grdInformationSend.Visibility = Visibility.Collapsed;
                        grdInformationSend2.Visibility = Visibility.Collapsed;
                        cmbInformationSend.Visibility = Visibility.Collapsed;
                        break;
                }

                // Limit mode disables twenty limit buttons and the information-send tab and grid.
                // It also collapses items 1 and 2 of cbBandMode, so that combo must hold at least
                // three items.
                if (m_LimitMode)
                {
                    btnLimit01.IsEnabled = false;
                    btnLimit02.IsEnabled = false;
                    btnLimit03.IsEnabled = false;
                    btnLimit04.IsEnabled = false;
                    btnLimit05.IsEnabled = false;
                    btnLimit06.IsEnabled = false;
                    btnLimit07.IsEnabled = false;
                    btnLimit08.IsEnabled = false;
                    btnLimit09.IsEnabled = false;
                    btnLimit10.IsEnabled = false;
                    btnLimit11.IsEnabled = false;
                    btnLimit12.IsEnabled = false;
                    btnLimit13.IsEnabled = false;
                    btnLimit14.IsEnabled = false;
                    btnLimit15.IsEnabled = false;
                    btnLimit16.IsEnabled = false;
                    btnLimit17.IsEnabled = false;
                    btnLimit18.IsEnabled = false;
                    btnLimit19.IsEnabled = false;
                    btnLimit20.IsEnabled = false;
                    toolTabInformationSend.IsEnabled = false;
                    grdInformationSend2.IsEnabled = false;
                    ((System.Windows.Controls.ComboBoxItem)cbBandMode.Items[1]).Visibility = Visibility.Collapsed;
                    ((System.Windows.Controls.ComboBoxItem)cbBandMode.Items[2]).Visibility = Visibility.Collapsed;

                    // フォーカスを持たない状態でも キー入力を取得して機能を実行する
                    hotKeyMonitoring = new HotKeyMonitoring[16];
                    // The sixteen entries cover every combination of Alt, Control, Shift and Win
                    // (2^4 = 16) with the Print Screen key, each with its own id from 0 to 15.
                    // This way Print Screen is caught whatever modifiers are held.
                    hotKeyMonitoring[0] = new HotKeyMonitoring(MOD_KEY.NON, Keys.Snapshot, 0);
                    hotKeyMonitoring[1] = new HotKeyMonitoring(MOD_KEY.ALT, Keys.Snapshot, 1);
                    hotKeyMonitoring[2] = new HotKeyMonitoring(MOD_KEY.CONTROL, Keys.Snapshot, 2);
                    hotKeyMonitoring[3] = new HotKeyMonitoring(MOD_KEY.SHIFT, Keys.Snapshot, 3);
                    hotKeyMonitoring[4] = new HotKeyMonitoring(MOD_KEY.WIN, Keys.Snapshot, 4);
                    hotKeyMonitoring[5] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL, Keys.Snapshot, 5);
                    hotKeyMonitoring[6] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.SHIFT, Keys.Snapshot, 6);
                    hotKeyMonitoring[7] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.WIN, Keys.Snapshot, 7);
                    hotKeyMonitoring[8] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.SHIFT, Keys.Snapshot, 8);
                    hotKeyMonitoring[9] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.WIN, Keys.Snapshot, 9);
                    hotKeyMonitoring[10] = new HotKeyMonitoring(MOD_KEY.SHIFT | MOD_KEY.WIN, Keys.Snapshot, 10);
                    hotKeyMonitoring[11] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.SHIFT, Keys.Snapshot, 11);
                    hotKeyMonitoring[12] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.WIN, Keys.Snapshot, 12);
                    hotKeyMonitoring[13] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.SHIFT | MOD_KEY.WIN, Keys.Snapshot, 13);
                    hotKeyMonitoring[14] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.SHIFT | MOD_KEY.WIN, Keys.Snapshot, 14);
                    hotKeyMonitoring[15] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.SHIFT | MOD_KEY.WIN, Keys.Snapshot, 15);
                    foreach (HotKeyMonitoring hotKey in hotKeyMonitoring)
                    {
                        // Every one of the sixteen registrations reports through
                        // ShowPrintScreenKeyMessage.
                        hotKey.HotKeyPush += ShowPrintScreenKeyMessage;
                    }
                }

                LoadLayerMode("");

                App sAppTemp = System.Windows.Application.Current as App;
                // This is the same trial test as m_IsTrialMode. Outside the two registered modes,
                // the environment information button is forced checked and disabled, so the user
                // cannot turn it off.
                if (sAppTemp.ExeMode != App.ExecuteMode.eModeRegisted &&
                    sAppTemp.ExeMode != App.ExecuteMode.eMode_CP_Registed)
                {
                    ScreenTip wScreenTip = (ScreenTip)btnEnvironmentInformation.ToolTip;
                    btnEnvironmentInformation.IsEnabled = false;
                    btnEnvironmentInformation.IsChecked = true;
                }

                // 初期化
                ResetViewControls(true);
                LoadReadmeText();
                bLunching = false;
                bInitialized = false;
                m_DragDeltaX = 0.0;
                m_DragDeltaY = 0.0;

                m_AutoPlayState = new AutoPlayState();

                m_RemoteMessageTimer = new System.Windows.Forms.Timer();
                m_RemoteMessageTimer.Enabled = true;
                // Windows Forms timers tick on the UI message loop, so the first 500 ms tick comes
                // after the constructor returns. By then the remote message text set above, such
                // as the last file path, is in place.
                m_RemoteMessageTimer.Interval = 500;
                m_RemoteMessageTimer.Tick += OnRemoteMessageTimer;
            }
            catch (Exception err)
            {
                // The full ToString text, stack included, is wrapped for the log, and then the
                // original exception is rethrown so the caller still sees the real failure.
                Logger.GetInstance().WriteException(new Exception(err.ToString()));
                throw;
            }
        }


        /// <summary>
        /// ホットキー押下処理
        /// </summary>
        private void ShowPrintScreenKeyMessage(object Sender, EventArgs ee)
        {
            // アプリケーション名
            string csAppName = System.IO.Path.GetFileNameWithoutExtension(
                System.Windows.Forms.Application.ExecutablePath);

            // メッセージ表示
            System.Windows.Forms.MessageBox.Show(
                string.Format(global::caDiy3D.Properties.Resources.mainMsgPrintScreenKey_Push, csAppName),
                csAppName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);

            // フォーカス移動
            this.Activate();
            // Activate and Focus bring this window back to the front after the desktop-level
            // message box closes.
            this.Focus();
        }
        #endregion

        /// <summary>
        /// Returns the current ID and then advances it, so on a fresh window consecutive calls
        /// return 1, 2, 3 and so on.
        /// </summary>
        private int NextSequenceNumber()
        {
            return m_NextUniqueId++;
        }

        /// <summary>
        /// オブジェクト一意情報を再チェックする
        /// </summary>
        /// <param name="objects"></param>
        void UpdateNextUniqueId(List<SceneObject> objects)
        {
            // Starts at 1, takes the largest UniqueID in the list and adds one. For example, IDs
            // 3, 7 and 5 give 8, while an empty list, or one whose IDs are all 1 or less, gives 2.
            int nID = 1;
            foreach (var ctrl in objects)
            {
                if (nID < ctrl.UniqueID)
                {
                    nID = ctrl.UniqueID;
                }
            }
            nID++;
            m_NextUniqueId = nID;
        }

        /// <summary>
        /// ビューポートの更新スレッドから通知されたら、ビューポートを更新する
        /// </summary>
        void OnMessageRenderingInfoUpdated(object Sender, EventArgs ee)
        {
            // The tutorial player's notification becomes an ordinary screen redraw of the main
            // object list with the main camera.
            this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                              m_Objects, m_Camera, false);
        }

       
        #region クロスセクション
        /// <summary>
        /// クロスセクション切替
        /// </summary>
        private void OnFigureModeChanged(object Sender, EventArgs ee)
        {
            // Entering figure mode enables and selects the cut figure tab. Leaving it hides the
            // figure panels, returns to the home tab, turns off the camera's real print frame mode
            // and refreshes the layer buttons for the current operation mode.
            if (m_FigureState.IsFigureMode)
            {
                // クロスセクションを表示する
                tabCutFigure.IsEnabled = true;
                UpdateHistoryVisibility();
                tabCutFigure.IsSelected = true;
                btnCutFigure.IsEnabled = true;
                grpCutFigure.IsEnabled = true;
            }
            else
            {
                // クロスセクションを非表示にする
                pnlFigureInfo.Visibility = Visibility.Hidden;
                pnlFigureStatus.Visibility = Visibility.Hidden;
                tabCutFigure.IsEnabled = false;
                // Only a visible cut panel is collapsed; a panel that is already hidden or
                // collapsed keeps its state.
                if (pnlCutFigure.Visibility == Visibility.Visible)
                {
                    pnlCutFigure.Visibility = Visibility.Collapsed;
                }
                tabHome.IsSelected = true;
                btnCutFigure.IsEnabled = false;
                grpCutFigure.IsEnabled = false;
                m_Camera.RealPrintFrameMode = false;
                UpdateLayerButtons(GetOperationMode());
            }

            // Runs in both branches, after the tab and button state has been set.
            UpdateFigureModeVisibility();
        }

        #endregion

       
        #region OnCommentChanged
        private void OnCommentChanged (object sender, EventArgs e)
        {
            SyncPictureLayer (true);
        }
        #endregion

        #region タイマー処理

        /// <summary>
        /// 一周回転
        /// </summary>
        private void OnRotationTimerTick(object Sender, EventArgs ee)
        {
            // Each tick turns by m_RotationStep while the turned total is below 360 minus one
            // step. With a step of 10 and a total starting at 0, 35 steps of 10 degrees are drawn.
            // The next tick then restores the start angle instead of drawing a 36th step.
            double theta = m_Camera.theta;
            if (m_RotatedAngle < 360 - m_RotationStep)
            {
                theta += m_RotationStep;
                // Theta is kept within one turn by taking off 360, so 355 + 10 = 365 becomes 5.
                if (theta > 360d)
                {
                    theta -= 360d;
                }
                m_Camera.theta = theta;
                this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                                  m_Objects, m_Camera, false);
                m_RotatedAngle += m_RotationStep;
                return;
            }
            // The final tick puts the camera back at m_RotationStartTheta, re-enables the window,
            // stops the timer and draws that restored view.
            m_Camera.theta = m_RotationStartTheta;
            IsEnabled = true;
            m_RotationTimer.Enabled = false;
            this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                              m_Objects, m_Camera, false);
        }

        /// <summary>
        /// オートプレイ
        /// </summary>
        private void OnAutoPlayTimerTick(object Sender, EventArgs ee)
        {
            // The period in seconds is 10 by default, 5 for speed 01 and 2 for speed 02. Speed 02
            // is tested last, so it wins if both read true.
            int nCameraPeriod = 10;
            if (rbtnAutoSpeed01.IsChecked.Value)
            {
                nCameraPeriod = 5;
            }
            if (rbtnAutoSpeed02.IsChecked.Value)
            {
                nCameraPeriod = 2;
            }

            // カウンタの更新
            m_AutoPlayCount++;
            // The countdown shown is the period minus the count. With a period of 5, the first
            // tick shows 4, and the fifth tick reaches 0 and moves on to the next layer.
            m_TutorialPlayer.SetAutoPlay(nCameraPeriod - m_AutoPlayCount);

            m_AutoPlayMessage = string.Format(global::caDiy3D.Properties.Resources.mainRbtPlayAutoClick, nCameraPeriod - m_AutoPlayCount);
            txtAutoPlay.Text = m_AutoPlayMessage.Replace(StringTable.crh(), StringTable.czt());


            if (m_AutoPlayCount < nCameraPeriod)
            {
                this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                                  m_Objects, m_Camera, false);

                return;
            }
            // カウンタをリセット
            m_AutoPlayCount = 0;

            LayerListItem item = null;
            // The search starts at the layer after the current selection and wraps to 0 after the
            // last one. No selection also starts at 0.
            int nLayerPos = cbLayerList.SelectedIndex;
            if (nLayerPos < 0)
            {
                nLayerPos = 0;
            }
            else if (nLayerPos == cbLayerList.Items.Count - 1)
            {
                // 最後のレイヤーなら先頭レイヤーに戻る
                nLayerPos = 0;
            }
            else
            {
                // 一個下のレイヤー
                nLayerPos++;
            }

            // Scans at most one full cycle of the list for an item that has a camera, wrapping at
            // the end. If none has one, item is left as the last item tried, which has no camera,
            // so the else branch below stops auto-play. An empty list also ends there, with item
            // still null.
            for (int wLayerCnt = 0; wLayerCnt < cbLayerList.Items.Count; wLayerCnt++)
            {
                item = (LayerListItem)cbLayerList.Items[nLayerPos];
                if (item != null &&
                    item.Camera != null)
                {
                    break;
                }
                nLayerPos++;

                // リストの最後だったらリストの最初に戻る
                if (nLayerPos >= cbLayerList.Items.Count)
                {
                    nLayerPos = 0;
                }
            }


            if (item != null && item.Camera != null)
            {
                SetLayerColorMode(item.Camera.LayerColorMode);

                cbLayerList.SelectedIndex = nLayerPos;
                cbLayerList.ScrollIntoView(cbLayerList.SelectedItem);

                item.ResetVisibleLayer(cbLayerList);

                this.m_Sound.Play(SoundType.SoundTypeJump);

                ViewCamera camera = new ViewCamera(item.Camera);
                this.SyncDrawModeSelector(ref camera, false);
                ResetWwComboZoom(camera);

                RefreshLayerSelection();

                // After a jump, both the message and the tutorial countdown restart at the full
                // period.
                m_AutoPlayMessage = string.Format(global::caDiy3D.Properties.Resources.mainRbtPlayAutoClick, nCameraPeriod);
                m_TutorialPlayer.SetAutoPlay(nCameraPeriod);
            }
            else
            {
                // When no layer has a camera, auto-play stops, and its message, tutorial display
                // and counter are cleared.
                m_AutoPlayTimer.Enabled = false;
                m_AutoPlayMessage = "";
                m_TutorialPlayer.ClearAutoPlay();
                m_AutoPlayCount = 0;
            }

            this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                              m_Objects, m_Camera, false);
        }

        void OnDrawOpacityTimerTick(object Sender, EventArgs ee)
        {
            // Each 10 ms tick adds 20 and redraws. Starting from 0, the opacity goes 20, 40, 60,
            // 80, 100, and the timer stops on the fifth tick after that frame is drawn.
            m_DrawOpacityTimer.Interval = 10;
            m_DrawFader.DrawOpacity += 20;
            this.UpdateGLView(caDiy3D.MainWindow.RenderMode.RENDER_SCREEN,
                              m_Objects, m_Camera, false);

            if (m_DrawFader.DrawOpacity >= 100)
            {
                m_DrawOpacityTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Each 50 ms tick reads the live left mouse button state. A release resets the animation
        /// index to 0 and stops the timer, while a held button advances one frame, but never past
        /// ButtonAnimationLastIndex.
        /// </summary>
        void OnHotButtonTimerTick(object Sender, EventArgs ee)
        {
            // マウスのボタンの押下がされていないか
            if ((System.Windows.Forms.Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
            {
                m_HotButtonTimer.Enabled = false;

                // キャンセル
                m_HotButton.ButtonAnimationIndex = 0;
            }
            else
            {
                if (m_HotButton.ButtonAnimationIndex < m_HotButton.ButtonAnimationLastIndex)
                {
                    m_HotButton.ButtonAnimationIndex++;
                }
            }

            // 最終コマまで再生したか
            if (m_HotButton.ButtonAnimationIndex >= m_HotButton.ButtonAnimationLastIndex)
            {
                // Reaching the last frame fires the action. In move mode, operation 13 calls
                // RotPosition_Click and 14 calls RotPosition_Click_Right. In free rotation mode,
                // operation 13 lays the objects flat. Any other pairing fires nothing, but the
                // index and timer are still reset.
                if (m_HotButton.Mode == ModelingMode.eModelingMove)
                {
                    // 移動モード

                    if (m_HotButton.Operation == 13)
                    {
                        RotPosition_Click(new object(), new RoutedEventArgs());
                    }
                    else if (m_HotButton.Operation == 14)
                    {
                        RotPosition_Click_Right(new object(), new RoutedEventArgs());
                    }
                }
                else if (m_HotButton.Mode == ModelingMode.eModelingRotFree && m_HotButton.Operation == 13)
                {
                    OnLayObjectsFlatClick(new object(), new RoutedEventArgs());
                }

                // フラグ削除
                m_HotButton.ButtonAnimationIndex = 0;
                m_HotButtonTimer.Enabled = false;
            }
            // Redraws on every tick, including the one that cancels or completes the animation.
            this.UpdateGLView(MainWindow.RenderMode.RENDER_SCREEN,
                               m_Objects,
                               m_Camera,
                               false);
        }

        #endregion
    }
}
