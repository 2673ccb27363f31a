/*
 * Declares the enumerations for the window's modes (modeling drag, axis, cut side, dimension snap
 * search, view and setting icons, render target) and the shared state of the MainWindow partial
 * class: plain fields, control references and a few objects built at construction, which other
 * parts of the class read and write. No method here moves data. Every field keeps its type's
 * default (false, 0, null, zero vector) until other code assigns it, except the few with
 * initialisers, which run when the window object is created, before any constructor body. Within
 * this file those initialisers run top to bottom, but C# leaves their order against initialisers
 * in other partial files unspecified, so none may depend on a field set there.
 */
#region using ...
using App.Strings;
using telvoVia;
using OpenTK;
using OpenTK.Graphics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Fluent;
using Button = Fluent.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using Image = System.Windows.Controls.Image;
using Label = System.Windows.Controls.Label;
using ListBox = System.Windows.Controls.ListBox;
using ListView = System.Windows.Controls.ListView;
using MenuItem = System.Windows.Controls.MenuItem;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Brush = System.Windows.Media.Brush;
using TextBox = System.Windows.Controls.TextBox;
using TreeView = System.Windows.Controls.TreeView;
using RadioButton = System.Windows.Controls.RadioButton;
using ToggleButton = System.Windows.Controls.Primitives.ToggleButton;
using GLControl = OpenTK.GLControl;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// モデリングモード: what a drag on the view does (move, rotate, size, cut, round, select, measure, comment)
    /// </summary>
    public enum ModelingMode
    {
        /// <summary>
        /// eModelingNon has value 0, so a new ModelingMode field and default(ModelingMode) both
        /// start here. The members count up from 0 to 10 in the order written, so inserting or
        /// reordering one renumbers every later member wherever a mode is cast to or from int.
        /// </summary>
        eModelingNon,
        eModelingMove,
        eModelingRotFree,
        eModelingRotFix,
        eModelingSize,
        eModelingCut,
        eModelingRound,
        eModelingAreaSelect,
        eModelingDimension,
        eModelingProtractor,
        eModelingComment,
    }

    /// <summary>
    /// 軸
    /// </summary>
    public enum AxisType
    {
        /// <summary>
        /// eAxisX, eAxisY and eAxisZ take 0, 1 and 2, the order of a vector's X, Y and Z
        /// components, so an int cast of any member stays within a three-element array. A fresh
        /// AxisType field starts as eAxisX.
        /// </summary>
        eAxisX,
        eAxisY,
        eAxisZ,
    }

    /// <summary>
    /// 切断面の向き (cut mode)。eCutNormal と eCutFront は同じ前端の切断の二つの名前
    /// </summary>
    public enum CuttingMode
    {
        eCutNormal,
        /// <summary>
        /// Giving eCutFront the value of eCutNormal makes both 0, so they compare equal. A switch
        /// may label only one of them, because a second case with the same constant does not
        /// compile. ToString on 0 may return either name, and Enum.GetNames lists five names for
        /// four distinct values.
        /// </summary>
        eCutFront = eCutNormal,
        /// <summary>
        /// Numbering continues from the value just before, so eCutBack is 1, eCutLeft is 2 and
        /// eCutRight is 3. A CuttingMode field that is never set, such as m_CuttingMode before
        /// assignment, holds 0, which reads as both eCutNormal and eCutFront.
        /// </summary>
        eCutBack,
        eCutLeft,
        eCutRight,
    }

    /// <summary>
    /// 寸法線のスナップ: searching the start or the end point
    /// </summary>
    public enum DimSnapSearchMode
    {
        /// <summary>
        /// e_DimSearchStart is 0, so a DimSnapSearchMode field left unassigned begins at the
        /// start-point search. e_DimSearchEnd is 1 and e_DimSearchThird is 2.
        /// </summary>
        e_DimSearchStart,
        e_DimSearchEnd,
        /// <summary>分度器の二本目 (Third) を探す</summary>
        e_DimSearchThird,
    }

    /// <summary>
    /// ビュー操作アイコン
    /// </summary>
    public enum ControlIconType
    {
        /// <summary>
        /// ctrlTypeNon is 0 and is what an unassigned ControlIconType field holds; ctrlTypeZoom is
        /// 1 and ctrlTypePan is 2.
        /// </summary>
        ctrlTypeNon,
        ctrlTypeZoom,
        ctrlTypePan,
    }

    /// <summary>
    /// 設定アイコン
    /// </summary>
    public enum SettingIconType
    {
        /// <summary>
        /// settingTypeNon is 0 and is the default for an unassigned field; the other members follow
        /// as 1, 2 and 3 in the order written.
        /// </summary>
        settingTypeNon,
        settingTypeHome,
        settingTypeMode,
        settingTypeSound,
    }

    /// <summary>
    /// メインウィンドウの状態: the fields and properties every piece of the window reads and writes,
    /// each declared once (other names for the same thing are in MainWindow.Names.cs).
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// 描画先: the screen, a capture of the view, or an image file
        /// </summary>
        public enum RenderMode
        {
            /// <summary>
            /// RENDER_SCREEN is 0, so a RenderMode field that is never set selects it;
            /// RENDER_CAPTURE is 1 and RENDER_IMAGE is 2.
            /// </summary>
            RENDER_SCREEN,
            RENDER_CAPTURE,
            RENDER_IMAGE,
        }

        #region 状態
        internal _2xStandard _currentStandard;
        /// <summary>
        /// This and every other System.Windows.Forms.Timer field here is null until created. A
        /// WinForms timer raises Tick on the thread whose message loop owns it, and it does nothing
        /// until Start is called or Enabled is set, so creating one schedules nothing by itself.
        /// </summary>
        internal System.Windows.Forms.Timer _diyMaterialTimer;
        internal bool _isPageShow;
        internal ModelType _tmpModelType;
        internal double m_SidePanelWidthBeforeFold;
        internal string addDialogMsgString;
        internal float addLength;
        internal int aExportFileID;
        internal float attentionOffset;
        /// <summary>
        /// Point is the using alias for System.Drawing.Point, so this holds whole-number
        /// coordinates, unlike double-valued System.Windows.Point fields such as dragStartPoint.
        /// There is no built-in conversion between the two, so moving a value across means copying
        /// X and Y, and casting doubles to int when going toward this type.
        /// </summary>
        internal Point axMouseStart;
        /// <summary>
        /// An integer System.Drawing.Rectangle; until a value is stored it sits at the origin with
        /// zero width and height, so IsEmpty is true.
        /// </summary>
        internal System.Drawing.Rectangle axSelection;
        internal int backupCounter;
        /// <summary>
        /// Built once, when the window object is created, from the directory of
        /// _2xSettings.FilePath plus the executable's file name without extension and ".backup".
        /// For example, a settings file in folder Conf and an executable Tool.exe give
        /// Conf\Tool.backup. The backup is therefore named after the program, not the settings
        /// file. _2xSettings.FilePath must already be set at construction. If it has no directory
        /// part, GetDirectoryName returns null and Path.Combine throws ArgumentNullException, which
        /// fails the window's construction. System.Windows.Forms.Application is spelled out because
        /// the bare Application here means System.Windows.Application.
        /// </summary>
        internal string backupFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_2xSettings.FilePath), System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".backup");
        internal bool bError;
        internal bool bInitialized;
        internal bool bLunching;
        internal Calculator CalculatorWindow;
        internal bool CheckSnapping;
        /// <summary>
        /// Starts as an empty string rather than null, so Length and string comparisons on it work
        /// before any text is stored.
        /// </summary>
        internal string cmn_Operation_Err = "";
        internal string commandText;
        internal List<DiyMaterialInfo> diyMaterialList;
        /// <summary>
        /// A System.Windows.Point of doubles that stays (0, 0) until assigned, so any scale read
        /// from it before then is zero in both directions.
        /// </summary>
        internal System.Windows.Point dpiScale;
        internal LayerDragAdorner dragAdorner;
        internal LayerDragAdorner draggingAdornment;
        internal double dragImagePointY;
        /// <summary>
        /// System.Windows.Point is written in full because the bare Point means
        /// System.Drawing.Point in this file; this field uses double coordinates.
        /// </summary>
        internal System.Windows.Point dragStartPoint;
        internal bool drawModeLocked;
        internal int drawPlane;
        internal ModelListItem dummyMatItem;
        internal caDIY3D_ErrorLog.MainWindow errLogMainWindow;
        internal bool FileLoadSpeferDo;
        internal bool fileOpenRequested;
        /// <summary>
        /// GLControl is aliased to OpenTK.GLControl, a Windows Forms control. The field is null
        /// until a control is created and stored, so any code that reaches the GL view before then
        /// throws NullReferenceException.
        /// </summary>
        internal GLControl glControl;
        /// <summary>
        /// A System.Windows.Size, not the aliased System.Drawing.Size, so width and height are
        /// doubles; it starts at 0 by 0.
        /// </summary>
        internal System.Windows.Size glPrint;
        internal int hotIndex;
        /// <summary>
        /// The array reference is null until an array is assigned, so reading its Length or any
        /// element before then throws.
        /// </summary>
        internal HotKeyMonitoring[] hotKeyMonitoring;
        internal SceneObject hotObject;
        internal bool isGlInitialized;
        internal bool isLicenseMode;
        internal bool isModified;
        internal bool isSelectedBalloonsSetRestriction;
        internal bool isWindowLoaded;
        internal int KeyRotaion;
        internal float keyValue;
        internal float KeyZoomDistance;
        internal int layerColorIndex;
        /// <summary>
        /// Eight frozen brushes from System.Windows.Media.Brushes, at indexes 0 to 7. A frozen
        /// brush cannot be modified, so changing a layer colour means replacing the array element,
        /// not editing the brush. Any index used on this array must stay within 0 to 7; an index of
        /// 8 throws IndexOutOfRangeException. layerColorIndex starts at 0, which picks SteelBlue.
        /// </summary>
        internal Brush[] layerColors = { System.Windows.Media.Brushes.SteelBlue, System.Windows.Media.Brushes.IndianRed, System.Windows.Media.Brushes.SeaGreen, System.Windows.Media.Brushes.Goldenrod, System.Windows.Media.Brushes.MediumPurple, System.Windows.Media.Brushes.Chocolate, System.Windows.Media.Brushes.CadetBlue, System.Windows.Media.Brushes.OliveDrab };
        internal System.Windows.Forms.Timer m_ActionTimer;
        internal bool m_AllLimitMode;
        internal int m_AutoPlayCount;
        internal string m_AutoPlayMessage;
        internal AutoPlayState m_AutoPlayState;
        internal System.Windows.Forms.Timer m_AutoPlayTimer;
        internal BalloonHelper m_Balloon;
        internal bool m_bSuppressDiyMatInput;
        internal ViewCamera m_Camera;
        internal CommentInputWindow m_CommentWindow;
        internal CutListManager m_CutList;
        /// <summary>
        /// A list of WPF Canvas elements, null until a list is assigned; each Canvas can have only
        /// one visual parent, so one instance cannot be shown in two places at once.
        /// </summary>
        internal List<Canvas> m_cutSheetCanvas;
        internal CuttingMode m_CuttingMode;
        internal System.Windows.Forms.Timer m_DelayTimer;
        internal bool m_drag;
        internal double m_DragDeltaX;
        internal double m_DragDeltaY;
        internal SceneObject m_DragObject;
        /// <summary>
        /// OpenTK.Vector3 is a struct, so this starts as the zero vector (0, 0, 0) and is copied on
        /// every assignment. Changing a component of a copy leaves this field as it was.
        /// </summary>
        internal OpenTK.Vector3 m_DragVector;
        internal DrawFader m_DrawFader;
        internal System.Windows.Forms.Timer m_DrawOpacityTimer;
        internal System.Windows.Point m_drugStart;
        internal string m_ExtendedExeName;
        internal FigureState m_FigureState;
        internal double m_FolderExpanderHeight;
        internal double m_fPropertyExpanderH;
        internal float m_fRuiseki_Wheel;
        internal float m_fRuiseki_Y;
        /// <summary>
        /// Resolves to OpenTK.Graphics.GraphicsMode through the using directive; it is null until
        /// assigned.
        /// </summary>
        internal GraphicsMode m_GraphicsMode;
        internal List<HistoryMatListItems> m_histroyMatItems;
        internal HotButtonState m_HotButton;
        internal System.Windows.Forms.Timer m_HotButtonTimer;
        internal int m_iParameterChanged;
        internal bool m_IsTrialMode;
        internal double m_LayoutPanelWidth;
        internal bool m_LimitMode;
        internal _2xColorGallary m_LineColorGallary;
        internal caDiy3D.ViewModels.MainViewModel m_MainViewModel;
        /// <summary>
        /// The index starts at 0 while m_MeasureTargets below starts null, so indexing that array
        /// before an array is stored throws NullReferenceException, not IndexOutOfRangeException.
        /// </summary>
        internal int m_MeasureTargetIndex;
        internal int[] m_MeasureTargets;
        internal string m_memo;
        internal MeshStore m_MeshStore;
        internal ModelCamera m_ModelCamera;
        internal ModelLayers m_ModelLayers;
        internal ModelScene m_ModelScene;
        /// <summary>
        /// Declared through the Point alias, so it is System.Drawing.Point, the same type as
        /// m_MouseLastPoint and m_MouseMovePoint, which spell the type out in full.
        /// </summary>
        internal Point m_mouse_screen;
        internal System.Drawing.Point m_MouseLastPoint;
        internal System.Drawing.Point m_MouseMovePoint;
        internal System.Windows.Forms.Timer m_MouseTimer;
        internal System.Drawing.Point m_moveCenter;
        internal System.Windows.Forms.Timer m_NavigationTimer;
        /// <summary>
        /// Starts at 0 in each new window object, so any value taken from it before its first
        /// change is 0.
        /// </summary>
        internal int m_NextUniqueId;
        internal _2xColorGallary m_ObjectColorGallary;
        /// <summary>
        /// The list reference is null until a list is assigned, so counting or iterating before
        /// then throws. An empty list and a null field are different states, and the same holds for
        /// m_SelectedObjects and m_SubObjects.
        /// </summary>
        internal List<SceneObject> m_Objects;
        internal SceneObject m_oProductObject;
        /// <summary>
        /// Rectangle resolves to System.Drawing.Rectangle through the alias, so this holds
        /// integers, while m_PrintableArea is a RectangleF of floats. Rectangle widens to
        /// RectangleF implicitly. The other way needs Rectangle.Round or Rectangle.Truncate, which
        /// drop the fractions.
        /// </summary>
        internal Rectangle m_PaperRect;
        /// <summary>
        /// Null until a buffer is assigned. An array's length is fixed once it is created, so a
        /// larger buffer means assigning a new array.
        /// </summary>
        internal uint[] m_PickBuffer;
        /// <summary>
        /// Color4 is a struct, so before assignment all four components, alpha included, are 0.
        /// </summary>
        internal OpenTK.Graphics.Color4 m_PictureBackColor;
        internal bool m_PictureCanSet;
        internal _2xColorGallary m_PictureForeColorGallary;
        /// <summary>
        /// A System.Drawing.Font wraps a GDI+ handle that Dispose releases, so replacing the
        /// reference without disposing the old font leaves that handle to the finalizer.
        /// </summary>
        internal System.Drawing.Font m_PictureObjectFont;
        /// <summary>
        /// Null until a Stopwatch is created; once created, it measures elapsed time only between
        /// Start and Stop, and Elapsed stays zero until it has run.
        /// </summary>
        internal Stopwatch m_PlayStopwatch;
        internal float m_PrevAdjustValueX;
        internal float m_PrevAdjustValueY;
        internal RectangleF m_PrintableArea;
        /// <summary>
        /// Resolves to System.Windows.Controls.PrintDialog, the WPF dialog, because
        /// System.Windows.Forms is not imported and System.Drawing.Printing defines no PrintDialog.
        /// </summary>
        internal PrintDialog m_printDialog;
        /// <summary>
        /// PrintDocument comes from System.Drawing.Printing, the GDI+ printing API, a different API
        /// from the WPF PrintDialog above; settings chosen in one reach the other only if code
        /// copies them across.
        /// </summary>
        internal PrintDocument m_PrintDocument;
        internal string m_PrinterName;
        internal List<PrintListItem> m_PrintList;
        internal PrintPreviewRenderer m_PrintPreview;
        internal bool m_PrintPreviewing;
        internal bool m_PrintRequested;
        internal int m_RecordFrameCount;
        /// <summary>
        /// Each Bitmap in this list holds GDI+ resources that Dispose releases. Removing a frame
        /// from the list or clearing the list does not dispose it, and printBmp follows the same
        /// rule.
        /// </summary>
        internal List<System.Drawing.Bitmap> m_RecordFrames;
        internal System.Windows.Forms.Timer m_RecordTimer;
        internal System.Windows.Forms.Timer m_RemoteMessageTimer;
        internal RenderState m_RenderState;
        internal double m_RotationStartTheta;
        /// <summary>ドラッグで視点を回す速さ (RotateSpeedSlider、1 は 4 ピクセルで 1 度)</summary>
        internal float m_RotateSpeed = 1f;
        /// <summary>ホイールで寄る・離れる速さ (ZoomSpeedSlider、1 は一目盛りで 0.05)</summary>
        internal float m_ZoomSpeed = 1f;
        internal System.Windows.Forms.Timer m_RotationTimer;
        /// <summary>
        /// A nullable OpenTK.Vector3 that starts as null. HasValue tells a stored position from
        /// none, and reading Value while it is null throws InvalidOperationException.
        /// </summary>
        internal Vector3? m_SavedPosition;
        internal _2xColorGallary m_ScrewColorGallary;
        internal List<SceneObject> m_SelectedObjects;
        internal Stopwatch m_SerialStopwatch;
        internal _2xSettings m_Settings;
        internal double m_SidePanelWidth;
        internal SoundPlayer m_Sound;
        internal _2xColorGallary m_StandardColorGallary;
        internal _2xColorGallary m_StandardDiyMatColorGallary;
        internal string m_StandardExeName;
        internal _2xStandardManager m_StandardManager;
        internal double m_StandardPanelWidth;
        internal _2xColorGallary m_StandardPolygonColorGallary;
        internal _2xColorGallary m_StandardWireMeshColorGallary;
        internal Storyboard m_Storyboard;
        internal string m_strCheckLicensing;
        internal ModelType m_strFileType;
        internal ViewCamera m_SubCamera;
        internal List<SceneObject> m_SubObjects;
        internal Window m_SubWindow;
        internal string m_TempFolderPath;
        internal GlTextRenderer m_TextRenderer;
        /// <summary>m_TextRenderer のフォントの大きさ (InitializeRendering は中)</summary>
        internal TextSize m_TextFontSize = TextSize.e_TextSizeMedium;
        /// <summary>
        /// Five texture slots, created with the window, at indexes 0 to 4. The length is fixed at
        /// 5, so a sixth slot needs a larger array.
        /// </summary>
        internal int[] m_textureIds = new int[5];
        internal TutorialPlayer m_TutorialPlayer;
        internal TutorialWindow m_TutorialWindow;
        internal UndoManager m_UndoManager;
        internal Window m_WaitWindow;
        internal SceneObject m_WorkObject;
        internal double ManiStartAngle;
        internal float measureSubValue;
        internal float measureValue;
        internal bool mergeOnOpen;
        internal float ModifyMov_ClickRad;
        internal float ModifyRot_ClickAng;
        internal int nLastHotIndex;
        internal int nPutBit;
        /// <summary>起動引数で渡されたファイルを開く (App.OpenFileName が空でない)</summary>
        internal bool openedFromCommandLine = (Application.Current as App)?.OpenFileName.Length > 0;
        internal OpenListWindow openListWindow;
        internal System.Drawing.Size OutputSize;
        internal bool pendingCommit;
        internal System.Drawing.Bitmap printBmp;
        /// <summary>
        /// Vector3 here is OpenTK.Vector3 through the using OpenTK directive, the same type as
        /// fields that write OpenTK.Vector3 in full; it starts at the origin.
        /// </summary>
        internal Vector3 m_OperationDrawLocation;
        internal bool reDrawRestriction;
        internal bool remoteOpenRequested;
        internal float rot_Angle;
        internal bool saveRestricted;
        internal System.Windows.Forms.Timer scaleChangeTimer;
        /// <summary>
        /// Like cmn_Operation_Err, starts empty rather than null, so string calls on it work before
        /// a name is stored.
        /// </summary>
        internal string sFileName = "";
        internal float sld_ResultVAsize;
        internal float snapValue;
        internal ModelListItem sourceModelItem;
        internal bool stageChange;
        /// <summary>
        /// An integer System.Drawing.Point through the alias, while startPoint on the next line is
        /// a double-valued System.Windows.Point; the two are distinct types with no conversion
        /// between them.
        /// </summary>
        internal System.Drawing.Point start;
        internal System.Windows.Point startPoint;
        internal System.Windows.Forms.Timer tmrConvKeyView;
        internal Window toolWindow1;
        internal Window toolWindow2;
        internal Window toolWindow3;
        internal Window toolWindow4;
        internal Window toolWindow5;
        /// <summary>
        /// System.Drawing.Size written in full is the same type the Size alias gives OutputSize:
        /// integer width and height, both 0 until assigned.
        /// </summary>
        internal System.Drawing.Size m_CaptureSize;
        internal string m_LanguageResetText;
        internal string ysInputKeyMessage;
        internal bool ysInputKeyPushed;
        internal float ysManipulateMove_Move;
        internal float ysManipulateRot_Move;
        internal bool zm;
        #endregion

        #region コントロール (code-behind reads them; set by the connector's cases 672 and on: the Tools expander of MainWindow.xaml)
        internal Control abp;
        /// <summary>右のパネルを畳む (OnExpanderExpanded/Collapsed)</summary>
        internal Expander cth;
        /// <summary>プロパティの行を畳む (OnExpanderExpanded2/Collapsed2)</summary>
        internal Expander cyr;
        /// <summary>
        /// Fluent.MenuItem is written in full because the MenuItem alias means the WPF
        /// System.Windows.Controls.MenuItem. These fields are therefore a different type from
        /// fields such as menuNewTing, which use the alias.
        /// </summary>
        internal Fluent.MenuItem LineColorResetMenuName;
        internal Fluent.MenuItem LineColorApplyMenuName;
        internal Fluent.MenuItem LineColorDialogMenuName;
        /// <summary>線・ネジ・写真の文字・レイヤーの色の見本 (OnLineColorGallerySelectionChanged) と色ダイアログ (OnLineColorMenuClick)</summary>
        internal Fluent.Gallery LineColorGalleryName1, LineColorGalleryName2, LineColorGalleryName3;
        /// <summary>
        /// One declaration creates three separate fields, each null until assigned, and setting one
        /// leaves the other two untouched; the same holds for the colour gallery lines around it.
        /// </summary>
        internal Fluent.Gallery ScrewColorGalleryName1, ScrewColorGalleryName2, ScrewColorGalleryName3;
        internal Fluent.Gallery ForeColorGalleryName1, ForeColorGalleryName2, ForeColorGalleryName3;
        internal Fluent.Gallery LayerColorGalleryName1, LayerColorGalleryName2, LayerColorGalleryName3;
        internal Fluent.MenuItem ScrewColorDialogMenuName;
        internal Fluent.MenuItem ForeColorDialogMenuName;
        internal Image acj;
        internal ToggleButton aev;
        internal ToggleButton aew;
        internal FrameworkElement aex;
        internal FrameworkElement aey;
        internal FrameworkElement aez;
        internal DropDownButton afm;
        internal FrameworkElement agi;
        internal FrameworkElement agj;
        internal FrameworkElement agk;
        internal Control ahe;
        /// <summary>
        /// Written in full, this is the same type the ToggleButton alias names, so it matches
        /// fields declared with the short form, such as cb3DView, and is distinct from
        /// Fluent.ToggleButton.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton AreaSelect;
        internal Control asi;
        internal Fluent.Button azn;
        internal ComboBox bae;
        internal ComboBox baf;
        internal Border BorderDim1Ct_D;
        internal Border BorderDim1Ct_X;
        internal Border BorderDim1Ct_Y;
        internal Border BorderDim1Ct_Z;
        internal Border BorderDim1Mv_X;
        internal Border BorderDim1Mv_Y;
        internal Border BorderDim1Mv_Z;
        internal Border BorderDim1Rd_D;
        internal Border BorderDim1Rd_X;
        internal Border BorderDim1Rd_Y;
        internal Border BorderDim1Rd_Z;
        internal Border BorderDim1Rf_X;
        internal Border BorderDim1Rf_Y;
        internal Border BorderDim1Rf_Z;
        internal Border BorderDim1Sz_H;
        internal Border BorderDim1Sz_L;
        internal Border BorderDim1Sz_Rkt;
        internal Border BorderDim1Sz_W;
        internal Control break1;
        internal Control break2;
        internal Control breakAll;
        internal System.Windows.Controls.Primitives.ToggleButton btgButtonPriceExceptFromEstimation_Square;
        internal Control btnAppendLine;
        internal Control btnCamera1;
        internal Control btnCamera2;
        internal Control btnCamera3;
        internal Control btnCamera4;
        internal Fluent.Button btnCurrentDiyMatColor00;
        internal Fluent.Button btnCurrentDiyMatColor01;
        internal Fluent.Button btnCurrentDiyMatColor02;
        internal Fluent.Button btnCurrentDiyMatColor03;
        internal Control btnCutFigure;
        internal Control btnDeleteLayer;
        internal System.Windows.Controls.Primitives.ToggleButton btnEditShape;
        internal System.Windows.Controls.Primitives.ToggleButton btnEnvironmentInformation;
        internal Control btnFitPrintArea;
        internal Fluent.Button btnFolderCameraAdd;
        internal Control btnGuideLocked1;
        internal Control btnGuideLocked2;
        internal Fluent.Button btnLayerColor;
        internal Control btnLight00;
        internal Control btnLight01;
        internal Control btnLight02;
        internal Control btnLight03;
        internal Control btnLightEnable;
        internal Control btnLimit01;
        internal Control btnLimit02;
        internal Control btnLimit03;
        internal Control btnLimit04;
        internal Control btnLimit05;
        internal Control btnLimit06;
        internal Control btnLimit07;
        internal Control btnLimit08;
        internal Control btnLimit09;
        internal Control btnLimit10;
        internal Control btnLimit11;
        internal Control btnLimit12;
        internal Control btnLimit13;
        internal Control btnLimit14;
        internal Control btnLimit15;
        internal Control btnLimit16;
        internal Control btnLimit17;
        internal Control btnLimit18;
        internal Control btnLimit19;
        internal Control btnLimit20;
        internal Fluent.Button btnLineCol00;
        internal Fluent.Button btnLineCol01;
        internal Fluent.Button btnLineCol02;
        internal Fluent.Button btnLineCol03;
        internal Control btnLockedOp01;
        internal Control btnLockedOp02;
        internal Control btnLockedOp03;
        internal Control btnLockedOp04;
        internal Control btnManipulationMove;
        internal Control btnManipulationMoveX;
        internal Control btnManipulationMoveY;
        internal Control btnManipulationRotSpin;
        internal Control btnManipulationRotX;
        internal Control btnManipulationRotY;
        internal System.Windows.Controls.Primitives.ToggleButton BtnMaterialChange;
        internal Fluent.Button btnObjectCol00;
        internal Fluent.Button btnObjectCol01;
        internal Fluent.Button btnObjectCol02;
        internal Fluent.Button btnObjectCol03;
        internal TextBox btnPnlPicture_ChangeImage;
        internal Control btnPrintArea;
        internal Fluent.Button btnScrewCol00;
        internal Fluent.Button btnScrewCol01;
        internal Fluent.Button btnScrewCol02;
        internal Fluent.Button btnScrewCol03;
        internal System.Windows.Controls.Primitives.ToggleButton btnSelectMode;
        internal Control btnShapeRotation;
        internal Control btnShowLight;
        internal Control btnStandardOp01;
        internal Control btnStandardOp02;
        internal Control btnStandardOp03;
        internal Control btnStandardOp04;
        internal Control btnStandardOp05;
        internal Control btnStandardOp06;
        internal Control btnStandardOp07;
        internal Control btnStandardOp08;
        internal Control btnStandardOp09;
        internal Control btnStandardOp10;
        internal Control btnStandardOp11;
        internal Control btnStandardOp12;
        internal Control btnStandardOp13;
        internal Control btnStandardOp14;
        internal Fluent.Button btnStandardPolygonColor00;
        internal Fluent.Button btnStandardPolygonColor01;
        internal Fluent.Button btnStandardPolygonColor02;
        internal Fluent.Button btnStandardPolygonColor03;
        internal Fluent.Button btnStandardWireMeshColor00;
        internal Fluent.Button btnStandardWireMeshColor01;
        internal Fluent.Button btnStandardWireMeshColor02;
        internal Fluent.Button btnStandardWireMeshColor03;
        internal Fluent.Button btnTextCol00;
        internal Fluent.Button btnTextCol01;
        internal Fluent.Button btnTextCol02;
        internal Fluent.Button btnTextCol03;
        internal Control btnUnion;
        internal System.Windows.Controls.Primitives.ToggleButton btnViewEdge;
        internal System.Windows.Controls.Primitives.ToggleButton btnViewFace;
        internal System.Windows.Controls.Primitives.ToggleButton btnViewFaceEdge;
        internal System.Windows.Controls.Primitives.ToggleButton btnViewFaceEdgeAll;
        internal Fluent.Button btnViewOption1;
        internal Fluent.Button btnViewOption2;
        internal System.Windows.Controls.Primitives.ToggleButton btnWorkPlane;
        internal Control Button_CopyToClipBoard;
        internal Control Button_LayerMinus;
        internal Control Button_LayerPlus;
        internal Control buttonditRound_LD;
        internal Control buttonditRound_LU;
        internal Control buttonditRound_RD;
        internal Control buttonditRound_RU;
        internal Control buttonEditManiBack;
        internal Control buttonEditManiFront;
        internal Control buttonEditManiLeft;
        internal Control buttonEditManiRight;
        internal Control buttonEditSetLength_X;
        internal Control buttonEditSetLength_Z;
        internal Control buttonSetLengthX;
        internal Control buttonSetLengthZ;
        /// <summary>
        /// Button is aliased to Fluent.Button, so these are the same type as fields written
        /// Fluent.Button, such as btnLineCol00, not WPF buttons.
        /// </summary>
        internal Button CalcButtonFtDimD;
        internal Button CalcButtonFtDimH;
        internal Button CalcButtonFtDimW;
        internal Button CalcButtonFtPrtReferenceD;
        internal Button CalcButtonFtPrtReferenceH;
        internal Button CalcButtonFtPrtReferenceW;
        internal Button CalcButtonPlateMagnificationSideSH;
        internal Button CalcButtonPlateMagnificationTopSD;
        internal Button CalcButtonPlateMagnificationTopSH;
        internal Button CalcButtonSideDimDD;
        internal Button CalcButtonSideDimHD;
        internal Button CalcButtonSideDimW;
        internal Button CalcButtonSidePrtD;
        internal Button CalcButtonSidePrtH;
        internal Button CalcButtonSidePrtW;
        internal Button CalcButtonTopDimD;
        internal Button CalcButtonTopDimH;
        internal Button CalcButtonTopDimW;
        /// <summary>
        /// Label resolves to the WPF System.Windows.Controls.Label by alias; it is a content
        /// control, so what it shows is set through Content, not Text.
        /// </summary>
        internal Label CalcHwd;
        internal Label CalcHwp;
        internal Label CalcHwpm;
        internal Label CalcHwpo;
        internal Label CalcHwt;
        internal Label CalcHwtp;
        internal Label CalcLwd;
        internal Label CalcLwp;
        internal Label CalcLwpm;
        internal Label CalcLwpo;
        internal Label CalcLwt;
        internal Label CalcLwtp;
        internal Label CalcWdd;
        internal Label CalcWdp;
        internal Label CalcWdpm;
        internal Label CalcWdpo;
        internal Label CalcWdt;
        internal Label CalcWdtp;
        internal System.Windows.Controls.Primitives.ToggleButton cb3DView;
        /// <summary>
        /// ComboBox resolves to the WPF System.Windows.Controls.ComboBox by alias, even though
        /// Fluent, which also defines a ComboBox, is imported. Dropping the alias would make the
        /// bare name ambiguous.
        /// </summary>
        internal ComboBox cbBandMode;
        internal ComboBox cbTextMode;
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_Dummy;
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_GroupCriteria;
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_ScrewDimension;
        internal Control chkCutFrontVisible;
        internal System.Windows.Controls.Primitives.ToggleButton chkCutPlaneFront;
        internal TextBox ClosedSetCount;
        internal ComboBox cmbArrowType;
        internal ComboBox cmbElasticMaterial;
        internal FrameworkElement cmbInformationSend;
        internal ComboBox cmbLayer;
        internal ComboBox cmbLnStyle;
        internal ComboBox cmbLnStyle2;
        internal ComboBox cmbLnWeight;
        internal ComboBox cmbMode;
        internal ComboBox cmbPerspective;
        internal Control cmbPrinterArea;
        internal ComboBox cmbPrintPaper;
        internal ComboBox cmbPrintPaperDirection;
        internal ComboBox cmbTextSize;
        internal System.Windows.Controls.Primitives.ToggleButton cog2d;
        internal System.Windows.Controls.Primitives.ToggleButton cog3d;
        internal ComboBox comboBox_ScrewLength;
        internal Control ControlPanel_HoleModels;
        internal FrameworkElement dgPrintCenterLine;
        internal FrameworkElement dgPrintCenterMark;
        internal TextBox DiyMatSetCount;
        internal ListBoxItem dragSourceItem;
        internal ComboBox drawModeComboBox;
        internal ComboBox drawStyleComboBox;
        internal TabItem drawTab;
        internal FrameworkElement drawToolsGroup;
        /// <summary>
        /// Written as System.Windows.Shapes.Rectangle because the bare Rectangle means
        /// System.Drawing.Rectangle here; this one is a WPF shape element that can sit in the
        /// visual tree.
        /// </summary>
        internal System.Windows.Shapes.Rectangle dropPlaceholder;
        internal TabItem earOutliner;
        internal FrameworkElement editToolsGroup;
        internal Expander Expand_GrpObj;
        internal Expander Expand_Print;
        internal Expander Expand_RulerObj;
        internal Expander expDesignMode;
        internal Expander expDim;
        internal Expander expFolder;
        internal Expander expImageEdit;
        internal Expander expLineMode;
        internal Expander expNumber;
        internal Expander expScrew;
        internal Expander expScrewMode;
        internal Expander expstandardobjectmgr;
        internal Expander expTexture;
        internal FrameworkElement figureModePanel;
        internal Slider floorBright;
        internal ComboBox floorDiv;
        internal Slider floorTreshold;
        internal TextBox fontSizeTextBox;
        internal ComboBox fovComboBox;
        internal System.Windows.Controls.Primitives.ToggleButton fovMiddleButton;
        internal System.Windows.Controls.Primitives.ToggleButton fovNarrowButton;
        internal System.Windows.Controls.Primitives.ToggleButton fovWideButton;
        internal Control gb_AdditionalProperty;
        internal Control gb_GroupCopy;
        internal Control gb_GroupEdit;
        internal Control gb_ObjectColorInfo;
        internal Control gb_ScrewProperty;
        internal FrameworkElement gbHistoryMat;
        internal Control gn_count;
        internal Control grb_Dimension;
        internal Control grb_DimensionStyle;
        internal Control grb_Screw;
        internal FrameworkElement grdInformationSend;
        internal Control grdInformationSend2;
        internal Grid grdPolygonAspectAxisSetting;
        internal Grid grdPolygonAspectRatioSetting;
        internal GridSplitter grid_Separator;
        internal FrameworkElement gridSize0_1;
        internal FrameworkElement gridSize0_3;
        internal Grid gridstandardmode;
        internal FrameworkElement gridStandardSize;
        internal Control grpCutFigure;
        internal System.Windows.Controls.Primitives.ToggleButton guideCheckBox;
        internal Control imgCopy;
        internal ListBox imgKamonRightSlider;
        internal Control imgLeft90;
        internal Control imgRight90;
        internal Control imgRotate180;
        internal Control imgRotate90;
        /// <summary>
        /// TextBox is aliased to the WPF System.Windows.Controls.TextBox, so these fields hold
        /// strings, and numbers in them must be parsed before use and formatted back to text.
        /// </summary>
        internal TextBox InDim1Rd_D;
        internal TextBox InDim1Rd_X;
        internal TextBox InDim1Rd_Y;
        internal TextBox InDim1Rd_Z;
        internal TextBox InDim1Sz_Angle;
        internal Label infoTisou;
        internal Label infoTousou;
        internal WrapPanel LabelDim1Ct_D;
        internal WrapPanel LabelDim1Ct_X;
        internal WrapPanel LabelDim1Ct_Y;
        internal WrapPanel LabelDim1Ct_Z;
        internal WrapPanel LabelDim1Mv_X;
        internal WrapPanel LabelDim1Mv_Y;
        internal WrapPanel LabelDim1Mv_Z;
        internal WrapPanel LabelDim1Rd_D;
        internal WrapPanel LabelDim1Rd_X;
        internal WrapPanel LabelDim1Rd_Y;
        internal WrapPanel LabelDim1Rd_Z;
        internal WrapPanel LabelDim1Rf_X;
        internal WrapPanel LabelDim1Rf_Y;
        internal WrapPanel LabelDim1Rf_Z;
        internal WrapPanel LabelDim1Sz_H;
        internal WrapPanel LabelDim1Sz_L;
        internal WrapPanel LabelDim1Sz_Rkt;
        internal WrapPanel LabelDim1Sz_W;
        internal Label labelName;
        internal Label labelSize2;
        internal System.Windows.Controls.Primitives.ToggleButton LayerListContextMenu_ColorLayerMode;
        internal Control LayerListContextMenu_CopyViewPort;
        internal Control LayerListContextMenu_PasteViewPort;
        internal Control layerMoveButton;
        internal Control layerOrderButton;
        internal Control layerSelectButton;
        internal TextBox Lb_ScrewPosition;
        internal Label lblSpecificGravity;
        internal TextBlock LbTipsNavi;
        internal ComboBox lbxFormComent;
        internal Control lsd_gn_size;
        internal ListBox lstPrinterList;
        internal ListView lvHistoryMat;
        internal StackPanel m_MaterialExpanderWrap;
        internal Grid m_MaterialListGrid;
        internal UIElement m_pressedCutPart;
        internal UIElement m_selectedCutPart;
        internal System.Windows.Controls.Primitives.ToggleButton ManiAxisAbout;
        internal FrameworkElement materialEditPanel;
        internal FrameworkElement materialListPanel;
        internal TextBox materialName;
        internal Grid materialPicker;
        internal TabItem materialTabItem;
        internal MenuItem menuChartComment;
        internal ListBox menuCuttingList;
        internal Control menuDeleteNewPage;
        internal MenuItem menuDownOrder;
        internal MenuItem menuItem_AddObj;
        internal Control menuItemManual;
        internal Control menuListCopyboard;
        internal MenuItem menuNewTing;
        internal Control menuResize;
        internal MenuItem menuUpOrder;
        internal System.Windows.Controls.Primitives.ToggleButton modeAggregate;
        internal FrameworkElement ModelMaterialOfRegularPolygon;
        internal ComboBox modelTypePicker;
        internal Control MovePositionX_Numeric;
        internal Control MovePositionX_Slider;
        internal Control MovePositionY_Numeric;
        internal Control MovePositionY_Slider;
        internal Control MovePositionZ_Numeric;
        internal Control MovePositionZ_Slider;
        internal Label mtsInpT1ChamferStd;
        internal FrameworkElement mtsInpT1GridStd;
        internal Label mtsInpT1MarginStd;
        internal Label mtsInpT1MasuStd;
        internal Label mtsInpT3AngleSteelA;
        internal Label mtsInpT3AngleSteelT;
        internal Label mtsInpT3BlockRadius;
        internal Label mtsInpT3BlockThickness;
        internal Label mtsInpT3ChannelSteelA;
        internal Label mtsInpT3ChannelSteelB;
        internal Label mtsInpT3ChannelSteelT;
        internal Label mtsInpT3EqualSteelA;
        internal Label mtsInpT3EqualSteelB;
        internal Label mtsInpT3EqualSteelT;
        internal Label mtsInpT3Gauge2;
        internal Label mtsInpT3Gauge3;
        internal Label mtsInpT3Grid;
        internal Label mtsInpT3ISteelB;
        internal Label mtsInpT3ISteelH;
        internal Label mtsInpT3ISteelT;
        internal Label mtsInpT3MeshHeight;
        internal Label mtsInpT3MouldsSteelA;
        internal Label mtsInpT3MouldsSteelB;
        internal Label mtsInpT3MouldsSteelT;
        internal Label mtsInpT3RodRadius;
        internal Label mtsInpT3RodThickness;
        internal Label mtsInpT3TSteelB;
        internal Label mtsInpT3TSteelH;
        internal Label mtsInpT3TSteelT;
        internal Label mtsInpT3UnequalSteelA;
        internal Label mtsInpT3UnequalSteelB;
        internal Label mtsInpT3UnequalSteelT;
        internal Label mtsInpT3WaveDepth;
        internal Label mtsInpT3WaveHeight;
        internal Label mtsLblRegistName;
        internal Label mtsLblStdH;
        internal Label mtsnputT1ObjectStd;
        internal Label mtsnputT2Pitch;
        internal TextBox mtsTxtName;
        internal TextBox ntbManipulationMove;
        internal TextBox ntbManipulationMoveX;
        internal TextBox ntbManipulationMoveY;
        internal TextBox ntbManipulationRotSpin;
        internal TextBox ntbManipulationRotX;
        internal TextBox ntbManipulationRotY;
        internal Slider nud_ScrewPosition;
        internal TabItem objPnlCamera;
        internal TabItem objPnlFldr;
        internal TabItem objPnlLayout;
        internal TabItem objPnlShape;
        /// <summary>
        /// RadioButton is aliased to the WPF System.Windows.Controls.RadioButton, so these eight
        /// fields differ in type from the Fluent.RadioButton fields declared further down.
        /// </summary>
        internal RadioButton opRadio1;
        internal RadioButton opRadio2;
        internal RadioButton opRadio3;
        internal RadioButton opRadio4;
        internal RadioButton opRadio5;
        internal RadioButton opRadio6;
        internal RadioButton opRadio7;
        internal RadioButton opRadio8;
        internal TextBox opTextBox1;
        internal TextBox opTextBox2;
        internal TextBox opTextBox3;
        internal TextBox opTextBox4;
        internal TabItem OptGroup;
        internal FrameworkElement panelFolder;
        internal FrameworkElement pnlCutFigure;
        internal FrameworkElement pnlFigureInfo;
        internal FrameworkElement pnlFigureStatus;
        internal System.Windows.Controls.Primitives.ToggleButton pnlPicture_cb_AspectRatioFixed;
        internal System.Windows.Controls.Primitives.ToggleButton pnlPicture_cb_BackColorMode;
        internal System.Windows.Controls.Primitives.ToggleButton pnlPicture_cb_Bold;
        internal System.Windows.Controls.Primitives.ToggleButton pnlPicture_cb_Frame;
        internal System.Windows.Controls.Primitives.ToggleButton pnlPicture_cb_Italic;
        internal ComboBox pnlPicture_cmbType;
        internal ComboBox pnlPicture_graphFont;
        internal TextBox pnlPicture_xSize;
        internal TextBox pnlPicture_zSize;
        internal Control polygonSetBtn;
        internal System.Windows.Controls.Primitives.Popup popType;
        internal Control Print_Preview;
        internal Control printGroup;
        internal System.Windows.Controls.Primitives.ToggleButton rbtnAutoSpeed01;
        internal System.Windows.Controls.Primitives.ToggleButton rbtnAutoSpeed02;
        internal System.Windows.Controls.Primitives.ToggleButton rbtnEffectSound;
        internal System.Windows.Controls.Primitives.ToggleButton rbtnStumpMenu;
        internal ComboBox rdoColorMode;
        internal System.Windows.Shapes.Rectangle rectForeColor;
        internal System.Windows.Shapes.Rectangle rectLineColor;
        internal System.Windows.Shapes.Rectangle rectLineColorOnMenu;
        internal System.Windows.Shapes.Rectangle rectObjectColor;
        internal System.Windows.Shapes.Rectangle rectObjectColorOnMenu;
        internal System.Windows.Shapes.Rectangle rectObjectColorOnPanel;
        internal System.Windows.Shapes.Rectangle rectScrewColor;
        internal System.Windows.Shapes.Rectangle rectScrewColorOnMenu;
        internal Control Ribbon_Btn_A;
        internal Fluent.Button Ribbon_Btn_BackImage;
        internal Control Ribbon_Btn_Disp;
        internal Control Ribbon_Btn_Invisiblity;
        internal Button Ribbon_Btn_MakeGear;
        internal Fluent.Button Ribbon_Btn_MakeProtractor;
        internal Button Ribbon_Btn_MakeRack;
        internal Fluent.Button Ribbon_Btn_MakeReserve;
        internal Button Ribbon_Btn_MakeTwisteNut;
        internal Control Ribbon_Btn_NetWorkPrinter;
        internal Control Ribbon_Btn_NotDisp;
        internal Control Ribbon_Btn_RoundAll;
        internal Fluent.Button Ribbon_Btn_Texture;
        internal Control Ribbon_Btn_ToWorkSpace;
        internal Control Ribbon_Btn_Visiblity;
        internal Control Ribbon_Btn_WorkSpaceBase;
        internal Fluent.Button Ribbon_CommentAngle;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_CommentStep;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_CopyToLayer;
        internal Control Ribbon_CopyToLayerALL;
        /// <summary>
        /// Fluent.ToggleButton is written in full, so this field and Ribbon_License differ in type
        /// from the fields declared with the WPF ToggleButton alias around them.
        /// </summary>
        internal Fluent.ToggleButton Ribbon_LayerColorMode;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_LayerView;
        internal Fluent.Button Ribbon_LeftAfterButton;
        internal Fluent.Button Ribbon_LeftBeforButton;
        internal Fluent.ToggleButton Ribbon_License;
        internal Fluent.Button Ribbon_Menu_HelpMovie;
        internal Control Ribbon_MoveObjectAlign;
        internal Fluent.Button Ribbon_MoveObjectYRotMinus;
        internal Fluent.Button Ribbon_MoveObjectYRotPlus;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_MoveToLayer;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_MoveToLayerViewX;
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_MoveToLayerViewY;
        internal TabItem Ribbon_Tab_Optimize;
        internal Fluent.ToggleButton Ribbon_Tgl_Capture;
        internal Fluent.ToggleButton Ribbon_Tgl_Debug;
        internal Control Ribbon_ViewPort1;
        internal Control Ribbon_ViewPort2;
        internal Control Ribbon_ViewPort3;
        internal Control Ribbon_ViewPort4;
        internal TabItem ribbonTabAddObject;
        internal Control RotateAngleZ_Slider;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_H1_CIR;
        internal TextBox ROUND_H1_SIZE;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_H1_TRI;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_H2_CIR;
        internal TextBox ROUND_H2_SIZE;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_H2_TRI;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_L1_CIR;
        internal TextBox ROUND_L1_SIZE;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_L1_TRI;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_L2_CIR;
        internal TextBox ROUND_L2_SIZE;
        internal System.Windows.Controls.Primitives.ToggleButton ROUND_L2_TRI;
        internal System.Windows.Controls.Primitives.Popup rpwAttention;
        internal Slider sa2dWalkingHeight;
        internal ComboBox ScrewAlign;
        internal ComboBox ScrewLinePattern;
        internal ComboBox ScrewLinePattern2;
        internal ComboBox ScrewLineWidth;
        internal Button set_x1_Dn;
        internal Button set_x1_DnEx;
        internal TextBox set_x1_ex;
        internal TextBox set_x1_Operation;
        internal Button set_x1_Up;
        internal TextBox set_x2;
        internal Button set_x2_Dn;
        internal Button set_x2_DnEx;
        internal TextBox set_x2_Operation;
        internal Button set_x2_Up;
        internal Button set_y1_Dn;
        internal Button set_y1_DnEx;
        internal TextBox set_y1_ex;
        internal TextBox set_y1_Operation;
        internal Button set_y1_Up;
        internal TextBox set_y2;
        internal Button set_y2_Dn;
        internal Button set_y2_DnEx;
        internal TextBox set_y2_ex;
        internal TextBox set_y2_Operation;
        internal Button set_y2_Up;
        internal Button set_z1_Dn;
        internal Button set_z1_DnEx;
        internal TextBox set_z1_Operation;
        internal Button set_z1_Up;
        internal TextBox set_z2;
        internal Button set_z2_Dn;
        internal Button set_z2_DnEx;
        internal TextBox set_z2_ex;
        internal TextBox set_z2_Operation;
        internal Button set_z2_Up;
        internal Control shdShapeMenu;
        internal Control shdShapeOperationMenu;
        internal Control shdShapeSelectionMenu;
        internal Control snapGuide;
        internal StackPanel stackPanelCustom;
        internal StackPanel stackPanelCut;
        internal StackPanel stackPanelDiyMaterial;
        internal ComboBox StandardGroupCombo;
        internal Image standardImage;
        internal TextBox StandardMateName;
        internal FrameworkElement standardPartsEntryPanel;
        internal FrameworkElement standardPropertyGrid;
        internal TabItem standardTab;
        internal TabItem tab_pos;
        internal Fluent.RibbonTabItem Tab_Print;
        internal Fluent.RibbonTabItem Tab_Regist;
        internal TabItem tabCutFigure;
        internal TabItem TabGroup;
        internal TabItem tabItemModel;
        internal TabItem tabModeling;
        internal FrameworkElement tabRightPalette;
        internal TabItem TabString;
        internal Control tb8_ScrewPosition;
        /// <summary>
        /// Fluent.RadioButton written in full, unlike opRadio1 to opRadio8, which use the WPF
        /// alias.
        /// </summary>
        internal Fluent.RadioButton DeskButtonName;
        internal Fluent.RadioButton FlyButtonName;
        internal Fluent.RadioButton WalkingButtonName;
        internal System.Windows.Controls.Primitives.ToggleButton tbtnHistoryScratch;
        internal System.Windows.Controls.Primitives.ToggleButton tbtnSubPick;
        internal System.Windows.Controls.Primitives.ToggleButton tbtnzoomOut;
        internal System.Windows.Controls.Primitives.ToggleButton tbToggleAddObj;
        internal TextBox textAABB_Longest;
        internal Control textAABB_Longest_Spin;
        internal TextBox textAABB_Middle;
        internal Control textAABB_Middle_Spin;
        internal TextBox textAABB_Shortest;
        internal Control textAABB_Shortest_Spin;
        internal TextBox LengthBoxX0Name;
        internal Control textAABB_X0_Spin;
        internal TextBox LengthBoxX1Name;
        internal Control textAABB_X1_Spin;
        internal TextBox LengthBoxY0Name;
        internal Control textAABB_Y0_Spin;
        internal TextBox LengthBoxY1Name;
        internal Control textAABB_Y1_Spin;
        internal System.Windows.Controls.Primitives.ToggleButton textBillboard;
        internal Control TextBox1;
        internal Control TextBox17;
        internal Control TextBox19;
        internal Control TextBox2;
        internal Control TextBox21;
        internal Control TextBox26;
        internal Control TextBox3;
        internal Control TextBox4;
        internal Control TextBox5;
        internal Control TextBox6;
        internal TextBox textBox_CommentText;
        internal TextBox textbox_ObjectDepth;
        internal TextBox textbox_ObjectHeight;
        internal TextBox textbox_ObjectLength;
        internal TextBox textBoxDepth;
        internal TextBox textBoxLength;
        internal TextBox textBoxPrice;
        internal TextBox textBoxThickness;
        internal TextBox textBoxWeight;
        internal TextBox CutAngleXZName;
        internal TextBox CutAngleXZMinusName;
        internal Control textCutAngle_0_XZ_Spin;
        internal TextBox CutAngleYName;
        internal Control textCutAngle_0_Y_Spin;
        internal TextBox CutAngleZName;
        internal Control textCutAngle_0_Z_Spin;
        internal TextBox textDimension;
        internal TextBox TexteditProBack;
        internal TextBox TexteditProFace;
        internal TextBox TexteditProLeft;
        internal TextBox TexteditProRight;
        internal TextBox TextEditValueALL;
        internal TextBox textElasticModulus;
        internal TextBox textHeight;
        internal TextBox textLength;
        internal TextBox textRotate_A;
        internal Control textRotate_A_Spin;
        internal TextBox AabbBoxDxName;
        internal Control textRotate_X_Spin;
        internal TextBox AabbBoxDyName;
        internal Control textRotate_Y_Spin;
        internal TextBox AabbBoxDzName;
        internal Control textRotate_Z_Spin;
        internal System.Windows.Controls.Primitives.ToggleButton textSizeLarge;
        internal System.Windows.Controls.Primitives.ToggleButton textSizeMedium;
        internal System.Windows.Controls.Primitives.ToggleButton textSizeSmall;
        internal TextBox textTonnage;
        internal FrameworkElement Texture;
        internal ComboBox textureComboBox;
        internal TextBox textWidth;
        internal System.Windows.Controls.Primitives.ToggleButton tglMeasure;
        internal System.Windows.Controls.Primitives.ToggleButton tglMeasurePt;
        internal System.Windows.Controls.Primitives.ToggleButton tglRot0;
        internal System.Windows.Controls.Primitives.ToggleButton tglRot180;
        internal System.Windows.Controls.Primitives.ToggleButton tglRot270;
        internal System.Windows.Controls.Primitives.ToggleButton tglRot90;
        internal Control tglWillChangeShape;
        internal Control tglWillChangeSize;
        internal System.Windows.Controls.Primitives.ToggleButton toggleButtonEditMode;
        internal System.Windows.Controls.Primitives.ToggleButton toggleButtonMaterialList;
        internal System.Windows.Controls.Primitives.ToggleButton toggleSceneBrightness;
        internal Control ToolBarTabModeling;
        internal Control toolCutOut;
        internal Label toolLabel2dWalkingHeight;
        internal Control toolTabInformationSend;
        internal TreeView treeViewCylinderMaterial;
        internal TextBox txgPlateMagnificationTopSH;
        internal TextBox txtAutoPlay;
        internal TextBox txtBoxFtPrtReferenceD;
        internal TextBox txtMessage;
        internal TextBox txtMousePositionCut;
        internal TextBox txtOSVersion;
        internal TextBox txtPlateMagnificationSideSH;
        internal TextBox txtPlateMagnificationTopSD;
        internal TextBox txtSpecificGravity;
        internal TextBox txtVersionOpenGL;
        internal Image Userimage_Lists;
        internal FrameworkElement UVMap;
        internal Control viewMenuViewBottom;
        internal Control viewMenuViewingReverse;
        internal Control viewMenuViewReverse;
        internal Control viewMenuViewTop;
        internal TextBox XSize;
        internal TextBox ZSize;
        #endregion

        #region mwmethB
        /// <summary>一周回転: 回した角度と一回の角度 (StartFullRotation が描画の速さから決める)</summary>
        internal int m_RotatedAngle;
        /// <summary>
        /// Both fields are ints, so angles here change in whole steps, and both start at 0 in a new
        /// window object.
        /// </summary>
        internal int m_RotationStep;
        #endregion

        #region mwmethC
        /// <summary>GL ビューに重ねるもの (操作アイコン、ロゴ、計測線、背景) とそのテクスチャ</summary>
        internal ViewOverlays graphicsResources = new ViewOverlays();
        #endregion

        #region mwmethA
        /// <summary>起動引数・二重起動で渡されるファイル名 (App が作った RemoteMessageWindow を受け取る)</summary>
        internal RemoteMessageWindow remoteReceiver = FindRemoteReceiver();
        /// <summary>GL ビューのデバイスコンテキスト (InitializeRendering で取得、閉じる時に解放)</summary>
        internal IntPtr deviceContext;
        /// <summary>写真オブジェクトのテクスチャ</summary>
        internal int pictureTexture;
        /// <summary>マニピュレーターを押した時の位置 (数値入力はここからの距離)</summary>
        internal OpenTK.Vector3 ysManipLocation;
        /// <summary>ルール名 (図面ファイルの user)</summary>
        internal string m_RuleName = "";
        #endregion

        #region mwmethD
        /// <summary>線の端の選択肢のうち注記・分度器だけのもの (矢印コメントの時は外す): 丸 (ArrowType.eEndCircle) と四角 (eEndQube)</summary>
        internal ComboBoxItem CornerR = new ComboBoxItem { Content = new System.Windows.Shapes.Ellipse { Width = 8, Height = 8, Fill = System.Windows.Media.Brushes.Black } };
        /// <summary>
        /// The matching 8 by 8 black rectangle draws a filled square; like CornerR, it is one
        /// instance per window, so it can belong to only one items collection at a time.
        /// </summary>
        internal ComboBoxItem ExtendLine = new ComboBoxItem { Content = new System.Windows.Shapes.Rectangle { Width = 8, Height = 8, Fill = System.Windows.Media.Brushes.Black } };
        #endregion
    }
}
