/*
 * Gives the main window's shared state, controls and operations many extra names; each value is
 * still stored or defined once, and every other name reads, writes or calls that one place. A
 * settable alias writes straight into its backing field, so assigning through any name replaces
 * the value seen under all the others. A list or array reached through one name is the same
 * instance that every other name returns. Get-only aliases only read, so their field has to be
 * assigned under its own name or through a settable alias. Most methods here add no logic of their
 * own and pass their arguments to one other window method, a few with fixed values instead; a
 * small nested wrapper reads and writes the protractor angle box as a number.
 */
#region using ...
using App.Strings;
using telvoVia;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Controls;
using Fluent;
using GLControl = OpenTK.GLControl;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 別名: the pieces of the window call one thing by several names. Each thing is declared once
    /// (MainWindow.State.cs, under the name the constructor sets); every other name reaches it here.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region シーンのオブジェクト (m_Objects)
        /// <summary>
        /// Every name in this group reads and writes m_Objects, so they are one list. Adding a
        /// SceneObject through _modelLst shows up at once in sceneObjects. Assigning a new list
        /// through any name, say d3oList = loaded, makes all the others return loaded from then on,
        /// and the parameterless ReloadProject below renders it as well.
        /// </summary>
        internal List<SceneObject> _leftRotate { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> _modelLst { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> axDrawObjectList { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> d3oList { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> iMain3DObjCollection { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> m_listOperationObject { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> m_oObjects { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> m_xScreen { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> MacWorkspace { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> myObjects { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> objects { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> sceneObjects { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> Structure3d { get { return m_Objects; } set { m_Objects = value; } }
        internal List<SceneObject> viewTdScene { get { return m_Objects; } set { m_Objects = value; } }
        #endregion

        #region カメラ (m_Camera)
        /// <summary>
        /// All camera names read and write m_Camera. Assigning through any of them replaces
        /// m_Camera for every name, including the parameterless ReloadProject, which reads m_Camera
        /// at each call.
        /// </summary>
        internal ViewCamera _rightRotate { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera axRender { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera camera { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera cdy3dview { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera curCamera { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera DSP3DCAMERA { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera glControlPanel { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera lib3xCamera { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera m_pPerspectiveWindow { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera m_Sketch { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera m_xViewport { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera pds_Model { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera Scene { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera viewCamera { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera ViewTr { get { return m_Camera; } set { m_Camera = value; } }
        internal ViewCamera ClsMatHit2 { get { return m_Camera; } set { m_Camera = value; } }
        #endregion

        #region 元に戻す (m_UndoManager)
        /// <summary>
        /// The four undo names share m_UndoManager. Replacing it through one name replaces it for
        /// the others, so every part of the window that uses one of these names works with the same
        /// UndoManager.
        /// </summary>
        internal UndoManager _2xUndo { get { return m_UndoManager; } set { m_UndoManager = value; } }
        internal UndoManager m_UndoRedo { get { return m_UndoManager; } set { m_UndoManager = value; } }
        internal UndoManager undoBuffer { get { return m_UndoManager; } set { m_UndoManager = value; } }
        internal UndoManager undoHistory { get { return m_UndoManager; } set { m_UndoManager = value; } }
        #endregion

        #region バルーン (m_Balloon)
        /// <summary>
        /// The balloon names share m_Balloon. The balloon methods further down, ShowBalloon and the
        /// others, do not go through these names; they call PlayBalloonAnimation directly.
        /// </summary>
        internal BalloonHelper axInputModeLock { get { return m_Balloon; } set { m_Balloon = value; } }
        internal BalloonHelper balloon { get { return m_Balloon; } set { m_Balloon = value; } }
        internal BalloonHelper balloonInfo { get { return m_Balloon; } set { m_Balloon = value; } }
        internal BalloonHelper m_ArrBalloon { get { return m_Balloon; } set { m_Balloon = value; } }
        #endregion

        #region 効果音 (m_Sound)
        /// <summary>
        /// All six sound names read and write m_Sound, so there is one SoundPlayer behind them.
        /// Assigning through m_bgmPlayer, for example, also replaces the player that axEffect and
        /// soundPlayer return.
        /// </summary>
        internal SoundPlayer aplayer { get { return m_Sound; } set { m_Sound = value; } }
        internal SoundPlayer axEffect { get { return m_Sound; } set { m_Sound = value; } }
        internal SoundPlayer m_bgmPlayer { get { return m_Sound; } set { m_Sound = value; } }
        internal SoundPlayer m_SoundPlayer { get { return m_Sound; } set { m_Sound = value; } }
        internal SoundPlayer mySound { get { return m_Sound; } set { m_Sound = value; } }
        internal SoundPlayer soundPlayer { get { return m_Sound; } set { m_Sound = value; } }
        #endregion

        #region メッシュ (m_MeshStore)
        /// <summary>
        /// The mesh names all lead to m_MeshStore. Assigning a new store through any of them swaps
        /// it for every other name at once.
        /// </summary>
        internal MeshStore m_meshdb { get { return m_MeshStore; } set { m_MeshStore = value; } }
        internal MeshStore m_meshManager { get { return m_MeshStore; } set { m_MeshStore = value; } }
        internal MeshStore m_oGlobalMesh { get { return m_MeshStore; } set { m_MeshStore = value; } }
        internal MeshStore m_xMeshEF { get { return m_MeshStore; } set { m_MeshStore = value; } }
        internal MeshStore polygonLibrary { get { return m_MeshStore; } set { m_MeshStore = value; } }
        internal MeshStore Polyhedron_Collection { get { return m_MeshStore; } set { m_MeshStore = value; } }
        #endregion

        #region マニピュレーターの操作状態 (m_HotButton)
        /// <summary>
        /// The modelling-state names here, those in the next group, and _obj3DModel all read and
        /// write m_HotButton. Setting any of them to null therefore also makes m_Manipulator below
        /// return null.
        /// </summary>
        internal HotButtonState axPickMove { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState m_3DCommon { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState m_Modeling { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState m_modelingState { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState modelingState { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState operationInfo { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState m_rm { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState modeler { get { return m_HotButton; } set { m_HotButton = value; } }
        #endregion

        #region マニピュレーター: the same modelling state (Operation, ManiLocate, Infomation), its move handles as m_Manipulator
        internal HotButtonState myMani { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState objManipulator { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState tMani { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState egMain { get { return m_HotButton; } set { m_HotButton = value; } }
        /// <summary>
        /// Get-only and evaluated at each read: it takes Shape from whatever m_HotButton holds at
        /// that moment. While m_HotButton is null, the null-conditional operator gives null instead
        /// of throwing, so callers check the result before using it.
        /// </summary>
        internal ManipulatorShape m_Manipulator { get { return m_HotButton?.Shape; } }
        /// <summary>
        /// tmrAutoPlayA and buttonAnimationTimer both return m_HotButtonTimer, but only
        /// tmrAutoPlayA has a setter. Code that holds the other name can use the timer but cannot
        /// replace it.
        /// </summary>
        internal System.Windows.Forms.Timer tmrAutoPlayA { get { return m_HotButtonTimer; } set { m_HotButtonTimer = value; } }
        internal System.Windows.Forms.Timer buttonAnimationTimer { get { return m_HotButtonTimer; } }
        /// <summary>
        /// Two more settable names of m_HotButton; writing either one is the same as writing
        /// m_HotButton itself.
        /// </summary>
        internal HotButtonState m_ButtonDowned { get { return m_HotButton; } set { m_HotButton = value; } }
        internal HotButtonState Option { get { return m_HotButton; } set { m_HotButton = value; } }
        #endregion

        #region システム設定 (m_Settings)
        /// <summary>
        /// Every settings name, including fileHistory further down, returns the same m_Settings. A
        /// value written under one name is therefore the value all of them see, such as
        /// SceneBackgroundMode, which BackgroundColorChange reads through settings.
        /// </summary>
        internal _2xSettings m_sSetting { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings myOption { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings sceneSettings { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings settings { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings ProductSetting { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings SceneSetting { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings axSceneRenderer { get { return m_Settings; } set { m_Settings = value; } }
        internal _2xSettings m_rencentManager { get { return m_Settings; } set { m_Settings = value; } }
        #endregion

        #region フィギュアモード (m_FigureState)
        /// <summary>
        /// The four figure-mode names share m_FigureState; assigning through any of them replaces
        /// it for all four.
        /// </summary>
        internal FigureState d3oPropertiesPallet { get { return m_FigureState; } set { m_FigureState = value; } }
        internal FigureState List3D { get { return m_FigureState; } set { m_FigureState = value; } }
        internal FigureState sceneRenderer { get { return m_FigureState; } set { m_FigureState = value; } }
        internal FigureState viewState { get { return m_FigureState; } set { m_FigureState = value; } }
        #endregion

        #region 用紙の大きさ (m_PaperRect, 1/100 インチ)
        /// <summary>
        /// Rectangle is a struct, so each read returns a copy, and paperBounds.Width = 850 does not
        /// compile on a property. To change one side, change a local copy and assign it back whole
        /// through either name.
        /// </summary>
        internal System.Drawing.Rectangle paperBounds { get { return m_PaperRect; } set { m_PaperRect = value; } }
        internal System.Drawing.Rectangle printPageBoundsRect { get { return m_PaperRect; } set { m_PaperRect = value; } }
        #endregion

        #region マウスボタンを押した位置 (axMouseStart)
        /// <summary>
        /// The press position is a Point struct held in axMouseStart. Reading m_MouseDownPoint
        /// gives a copy, so later mouse moves do not change a value already read.
        /// </summary>
        internal System.Drawing.Point m_MouseDownPoint { get { return axMouseStart; } set { axMouseStart = value; } }
        #endregion

        #region 範囲選択の四角 (axSelection, GL の左下からの座標)
        /// <summary>
        /// Both names hold the same Rectangle in axSelection. Like the paper size it is copied on
        /// each read, so to grow the selection a caller builds a new Rectangle and assigns it
        /// through either name.
        /// </summary>
        internal System.Drawing.Rectangle selectRect { get { return axSelection; } set { axSelection = value; } }
        internal System.Drawing.Rectangle m_SelectionRect { get { return axSelection; } set { axSelection = value; } }
        #endregion

        #region GL ビュー (glControl)
        /// <summary>
        /// The three control names return the one glControl; assigning through any of them replaces
        /// the control that every other name returns.
        /// </summary>
        internal GLControl OpenGLControl_Graphic { get { return glControl; } set { glControl = value; } }
        internal GLControl vp3dRender { get { return glControl; } set { glControl = value; } }
        internal GLControl wf2dControl { get { return glControl; } set { glControl = value; } }
        #endregion

        #region 選択 (m_SelectedObjects)
        /// <summary>
        /// These names, and m_CopyList further down, return m_SelectedObjects itself, not a copy.
        /// Clearing selectedObjects therefore also empties targetObjects and m_CopyList.
        /// RefreshSelection and its siblings below only call UpdateSelectionState and do not touch
        /// this list themselves.
        /// </summary>
        internal List<SceneObject> _2xObjects { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> axDrawObjectSelection { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> d3oTmpUi { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> m_ArrSelectObject { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> m_listSelectedObject { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> m_PictureObjs { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> m_selectedObjectList { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> selectObjectList { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> Mani3DObjct { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> selectedObjects { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        internal List<SceneObject> targetObjects { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        #endregion

        #region レイヤーリスト (LayerList_List)
        /// <summary>
        /// All layer list names go through LayerList_List, as do CanSelectLayer(int) and
        /// GenerateNewLayerID. CanSelectLayer(int) skips items that are not LayerListItem and takes
        /// the first item with a matching LayerID. With duplicate IDs the earliest item wins, and
        /// with no match it passes null on to the other overload.
        /// </summary>
        internal ListBox layerListBox { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox LayersCollection { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox cbLayerList { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox lbLayer { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox lbxLayer { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox lstFolder { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox lstLayers { get { return LayerList_List; } set { LayerList_List = value; } }
        internal ListBox lb_layers { get { return LayerList_List; } set { LayerList_List = value; } }
        // レイヤーの並べ替え・削除ボタン: the layer panel's copies follow these in the connector.
        internal Control btnFolderUp { get { return btnUpLayer; } }
        /// <summary>
        /// Like btnFolderUp, these are get-only and typed as Control. Callers see only the Control
        /// members of each button and cannot swap the button through these names.
        /// </summary>
        internal Control btnFolderDwn { get { return btnDwonLayer; } }
        internal Control btnFolderDelete { get { return btnDeleteLayer; } }
        /// <summary>レイヤー番号で: the layer item of the list with that ID.</summary>
        internal bool CanSelectLayer(int layerId) { return CanSelectLayer(LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault(l => l.LayerID == layerId)); }
        #endregion

        #region 印刷リスト (m_PrintList)
        /// <summary>
        /// Both print-list names share m_PrintList. DrawViewPort passes its own list argument to
        /// DrawPrintPage and does not read these names.
        /// </summary>
        internal List<PrintListItem> m_ArrPrint { get { return m_PrintList; } set { m_PrintList = value; } }
        internal List<PrintListItem> printList { get { return m_PrintList; } set { m_PrintList = value; } }
        #endregion

        #region 文字 (m_TextRenderer)
        /// <summary>
        /// The single text renderer m_TextRenderer, under the name other pieces use; assigning
        /// through it replaces m_TextRenderer.
        /// </summary>
        internal GlTextRenderer fontRenderer { get { return m_TextRenderer; } set { m_TextRenderer = value; } }
        #endregion

        #region 木取り図 (m_CutList)
        /// <summary>
        /// These four names, and the three in the later cut-list group, all read and write
        /// m_CutList, so they are one CutListManager. btnCutOrderRedrawClick calls OnCutListClick
        /// and does not go through any of them.
        /// </summary>
        internal CutListManager cutSheetCad { get { return m_CutList; } set { m_CutList = value; } }
        internal CutListManager cutSheetList { get { return m_CutList; } set { m_CutList = value; } }
        internal CutListManager m_cl { get { return m_CutList; } set { m_CutList = value; } }
        internal CutListManager SceneEditor { get { return m_CutList; } set { m_CutList = value; } }
        #endregion

        #region プリントドキュメント (m_PrintDocument)
        /// <summary>
        /// printDocument1 and printDocument are the same PrintDocument. A handler attached to an
        /// event through one name is attached to the document the other name returns.
        /// </summary>
        internal PrintDocument printDocument1 { get { return m_PrintDocument; } set { m_PrintDocument = value; } }
        internal PrintDocument printDocument { get { return m_PrintDocument; } set { m_PrintDocument = value; } }
        #endregion

        #region スタンプメニュー (m_DrawFader)
        /// <summary>
        /// axXSelection here, and infomation and noticeBox further down, all return m_DrawFader, so
        /// the stamp menu and the notices share one DrawFader object.
        /// </summary>
        internal DrawFader axXSelection { get { return m_DrawFader; } set { m_DrawFader = value; } }
        #endregion

        #region マウスタイマー (m_MouseTimer: zooms while a view control is held; started by the press on it, stopped by the release)
        /// <summary>
        /// All three mouse-timer names are get-only and return m_MouseTimer. Stopping it through
        /// g_cursor also stops it for tmrHideMousePointer and mouseHoldTimer, because it is one
        /// timer.
        /// </summary>
        internal System.Windows.Forms.Timer tmrHideMousePointer { get { return m_MouseTimer; } }
        internal System.Windows.Forms.Timer mouseHoldTimer { get { return m_MouseTimer; } }
        /// <summary>ファイルを読む間は止める (カーソルの位置を追うタイマー)</summary>
        internal System.Windows.Forms.Timer g_cursor { get { return m_MouseTimer; } }
        #endregion

        #region 自動再生 (m_TutorialPlayer の残り表示, m_AutoPlayTimer, 速さの rbtnAutoSpeed01/02, 一周回転の描画時間 m_PlayStopwatch)
        /// <summary>
        /// Get-only views of the autoplay state: axAutoPlay returns m_TutorialPlayer and
        /// tmrGuideVideo returns m_AutoPlayTimer. Neither name can replace its field.
        /// </summary>
        internal TutorialPlayer axAutoPlay { get { return m_TutorialPlayer; } }
        internal System.Windows.Forms.Timer tmrGuideVideo { get { return m_AutoPlayTimer; } }
        #endregion

        #region ホットキー (hotKeyMonitoring)
        /// <summary>ホットキーを登録したか: the monitors exist (made only while they are needed).</summary>
        internal bool hotKeysRegistered { get { return hotKeyMonitoring != null; } }
        #endregion

        #region 標準材料 (m_StandardManager)
        /// <summary>
        /// The property is named _2xStandard but holds the manager m_StandardManager. Where
        /// _2xStandard appears in a type position, as in stackPanelStandard, it names the type,
        /// because a property is not a type.
        /// </summary>
        internal _2xStandardManager _2xStandard { get { return m_StandardManager; } set { m_StandardManager = value; } }
        #endregion

        #region 再描画 (Render)
        /// <summary>
        /// Each of these ten names forwards to Render with the same four arguments, and dragging
        /// defaults to false when left out. Mode, list and camera all come from the caller rather
        /// than from m_Objects or m_Camera, so a caller can render a list other than the scene.
        /// </summary>
        internal void RenderScene(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void DrawScene(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void Redraw(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void ViewRender(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void DrawView(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        /// <summary>
        /// ReloadProject exists twice. This overload takes everything from the caller, while the
        /// one without parameters reads m_Objects and m_Camera at the time of the call.
        /// </summary>
        internal void ReloadProject(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void RenderModel(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void UpdateGLView(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void RenderModelView(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        internal void ActivateGLControl(RenderMode mode, List<SceneObject> objects, ViewCamera camera, bool dragging = false) { Render(mode, objects, camera, dragging); }
        /// <summary>
        /// This second RenderModelView overload goes to the Render overload that takes a width and
        /// a height instead of an object list and a drag flag. Overload resolution picks it by its
        /// two int arguments.
        /// </summary>
        internal void RenderModelView(RenderMode mode, int width, int height, ViewCamera camera) { Render(mode, width, height, camera); }
        /// <summary>
        /// Uses RENDER_SCREEN with dragging false and reads m_Objects and m_Camera at each call.
        /// After an alias such as d3oList or camera has been assigned, this renders the new list or
        /// camera.
        /// </summary>
        internal void ReloadProject() { Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false); }
        #endregion

        #region スタンプメニュー・通知 (m_DrawFader)
        /// <summary>
        /// Settable names of m_DrawFader, the same object axXSelection returns. Assigning through
        /// noticeBox therefore also replaces the fader the stamp menu uses.
        /// </summary>
        internal DrawFader infomation { get { return m_DrawFader; } set { m_DrawFader = value; } }
        internal DrawFader noticeBox { get { return m_DrawFader; } set { m_DrawFader = value; } }
        #endregion

        #region 画面の倍率 (dpiScale)
        /// <summary>
        /// dpiScale is a System.Windows.Point struct, so hsXY, m_tDpi and m_sys each return a copy.
        /// A changed scale has to be assigned as a whole Point through one of the names.
        /// </summary>
        internal System.Windows.Point hsXY { get { return dpiScale; } set { dpiScale = value; } }
        internal System.Windows.Point m_tDpi { get { return dpiScale; } set { dpiScale = value; } }
        #endregion

        #region レイヤーのドラッグ (dragAdorner)
        /// <summary>
        /// dragImage can replace dragAdorner, while dragInsertMarker below is get-only and returns
        /// dropPlaceholder.
        /// </summary>
        internal LayerDragAdorner dragImage { get { return dragAdorner; } set { dragAdorner = value; } }
        /// <summary>ドラッグ中の挿入位置の目印 (OnLayerItemMouseMove が作り、ドラッグの後で外す)</summary>
        internal System.Windows.Shapes.Rectangle dragInsertMarker { get { return dropPlaceholder; } }
        #endregion

        #region 切断面 (m_CuttingMode)
        /// <summary>
        /// The four cutting-mode names share m_CuttingMode; assigning through any name sets the one
        /// field that the others read.
        /// </summary>
        internal CuttingMode myLeftButton { get { return m_CuttingMode; } set { m_CuttingMode = value; } }
        internal CuttingMode axCutting { get { return m_CuttingMode; } set { m_CuttingMode = value; } }
        internal CuttingMode iScrollChkMode { get { return m_CuttingMode; } set { m_CuttingMode = value; } }
        internal CuttingMode m_lnType { get { return m_CuttingMode; } set { m_CuttingMode = value; } }
        #endregion

        #region 最近のファイル (m_Settings)
        /// <summary>
        /// fileHistory is one more name for m_Settings, the same object that settings and myOption
        /// return. Any recent-file data reached through it belongs to that one settings object.
        /// </summary>
        internal _2xSettings fileHistory { get { return m_Settings; } set { m_Settings = value; } }
        #endregion

        #region 木取り図 (m_CutList)
        /// <summary>
        /// Three more names of m_CutList, the same manager as cutSheetList. Assigning through
        /// m_ObjectManager also replaces what cutSheetCad returns.
        /// </summary>
        internal CutListManager aggregateView { get { return m_CutList; } set { m_CutList = value; } }
        internal CutListManager Structure3dManager { get { return m_CutList; } set { m_CutList = value; } }
        internal CutListManager m_ObjectManager { get { return m_CutList; } set { m_CutList = value; } }
        #endregion

        #region 画面のメッセージ (cmn_Operation_Err)
        /// <summary>
        /// screenMessage reads and writes the string field cmn_Operation_Err. Strings are
        /// immutable, so a caller keeps the text it read even after new text is assigned.
        /// </summary>
        internal string screenMessage { get { return cmn_Operation_Err; } set { cmn_Operation_Err = value; } }
        #endregion

        #region 開いているファイル (sFileName)
        /// <summary>
        /// m_fileLastOpenInfo reads and writes sFileName, as do currentFilePath,
        /// m_lastOperationFile and m_FileName further down, so the last-opened name and the current
        /// drawing path are one value.
        /// </summary>
        internal string m_fileLastOpenInfo { get { return sFileName; } set { sFileName = value; } }
        #endregion

        #region 印刷画像 (printBmp)
        /// <summary>
        /// Both names hold printBmp, one Bitmap instance. Drawing into it through exportBitmap
        /// changes what m_ImgPrintOutAll returns.
        /// </summary>
        internal System.Drawing.Bitmap m_ImgPrintOutAll { get { return printBmp; } set { printBmp = value; } }
        internal System.Drawing.Bitmap exportBitmap { get { return printBmp; } set { printBmp = value; } }
        #endregion

        #region 選択 (m_SelectedObjects)
        /// <summary>
        /// Returns the selection list itself, so a later change of the selection also changes what
        /// was read as m_CopyList. A caller that needs a snapshot builds one, for example with new
        /// List&lt;SceneObject&gt;(m_CopyList).
        /// </summary>
        internal List<SceneObject> m_CopyList { get { return m_SelectedObjects; } set { m_SelectedObjects = value; } }
        #endregion

        #region 操作の状態 (m_HotButton)
        /// <summary>
        /// One more settable name of m_HotButton; assigning it also changes what m_Manipulator
        /// returns.
        /// </summary>
        internal HotButtonState _obj3DModel { get { return m_HotButton; } set { m_HotButton = value; } }
        #endregion

        #region 規格材 (_currentStandard)
        /// <summary>
        /// stackPanelStandard and standardInfo, further down, both read and write _currentStandard.
        /// </summary>
        internal _2xStandard stackPanelStandard { get { return _currentStandard; } set { _currentStandard = value; } }
        #endregion

        #region DIY 材料の一覧 (diyMaterialList)
        /// <summary>
        /// The three material-list names share diyMaterialList, one List&lt;DiyMaterialInfo&gt;.
        /// Adding through m_mergeList is seen at once through m_DiyMaterialInfo.
        /// </summary>
        internal List<DiyMaterialInfo> m_mergeList { get { return diyMaterialList; } set { diyMaterialList = value; } }
        internal List<DiyMaterialInfo> m_aryDiyMaterialInfoList { get { return diyMaterialList; } set { diyMaterialList = value; } }
        internal List<DiyMaterialInfo> m_DiyMaterialInfo { get { return diyMaterialList; } set { diyMaterialList = value; } }
        #endregion

        #region テクスチャ (m_textureIds)
        /// <summary>
        /// The texture names share the int array m_textureIds. Writing textures[0] = id also
        /// changes m_ntbTextureIds[0], because no copy is made, and assigning a new array through
        /// any name swaps it for all of them.
        /// </summary>
        internal int[] m_ntbTextureIds { get { return m_textureIds; } set { m_textureIds = value; } }
        internal int[] textureID { get { return m_textureIds; } set { m_textureIds = value; } }
        internal int[] textures { get { return m_textureIds; } set { m_textureIds = value; } }
        #endregion

        #region 印刷範囲 (m_PrintableArea)
        /// <summary>
        /// All five names return the same RectangleF from m_PrintableArea, a struct of float
        /// fields. As with the paper rectangle, a change is made on a copy and assigned back whole.
        /// </summary>
        internal System.Drawing.RectangleF printableArea { get { return m_PrintableArea; } set { m_PrintableArea = value; } }
        internal System.Drawing.RectangleF printSettings { get { return m_PrintableArea; } set { m_PrintableArea = value; } }
        internal System.Drawing.RectangleF printPrintBoundsRect { get { return m_PrintableArea; } set { m_PrintableArea = value; } }
        internal System.Drawing.RectangleF m_pvDPI { get { return m_PrintableArea; } set { m_PrintableArea = value; } }
        internal System.Drawing.RectangleF pictSizeMm { get { return m_PrintableArea; } set { m_PrintableArea = value; } }
        #endregion

        #region リモートメッセージ (remoteReceiver, m_RemoteMessageTimer)
        /// <summary>
        /// Mediater, and remoteControl further down, both read and write remoteReceiver. The timer
        /// beside them is the separate field m_RemoteMessageTimer.
        /// </summary>
        internal RemoteMessageWindow Mediater { get { return remoteReceiver; } set { remoteReceiver = value; } }
        internal System.Windows.Forms.Timer remoteMessageTimer { get { return m_RemoteMessageTimer; } set { m_RemoteMessageTimer = value; } }
        /// <summary>起動の終わりを待つタイマー (GL の準備の後に動かす): m_DelayTimer</summary>
        internal System.Windows.Forms.Timer startupTimer { get { return m_DelayTimer; } set { m_DelayTimer = value; } }
        /// <summary>歩く移動のタイマー (ファイルを開く前に止める): m_NavigationTimer</summary>
        internal System.Windows.Forms.Timer Timer1 { get { return m_NavigationTimer; } set { m_NavigationTimer = value; } }
        #endregion

        #region デバイスコンテキスト (deviceContext)
        /// <summary>
        /// deviceContext is an IntPtr handle, copied by value, and m_hdcWp, wglMain and m_hDC all
        /// return it. BackgroundColorChange passes SetTexture the value it holds at the time of the
        /// call.
        /// </summary>
        internal System.IntPtr m_hdcWp { get { return deviceContext; } set { deviceContext = value; } }
        internal System.IntPtr wglMain { get { return deviceContext; } set { deviceContext = value; } }
        #endregion

        #region GL ビューの描画 (CanvasPaint)
        /// <summary>
        /// A forwarder with the WinForms Paint handler signature. It can be attached to a control's
        /// Paint event and runs CanvasPaint with the same sender and arguments.
        /// </summary>
        internal void OnGlControlPaint(object sender, System.Windows.Forms.PaintEventArgs e) { CanvasPaint(sender, e); }
        #endregion

        #region 図面ファイル (sFileName) とバックアップ (backupFilePath)
        /// <summary>
        /// currentFilePath, m_lastOperationFile and m_FileName are names of sFileName, while
        /// TEMPFILE and m_strrdm_Model are names of backupFilePath. The drawing path and the backup
        /// path are two separate fields.
        /// </summary>
        internal string currentFilePath { get { return sFileName; } set { sFileName = value; } }
        internal string m_lastOperationFile { get { return sFileName; } set { sFileName = value; } }
        internal string m_FileName { get { return sFileName; } set { sFileName = value; } }
        internal string TEMPFILE { get { return backupFilePath; } set { backupFilePath = value; } }
        internal string m_strrdm_Model { get { return backupFilePath; } set { backupFilePath = value; } }
        /// <summary>
        /// Returns whatever ConfirmDiscardChanges returns, unchanged.
        /// </summary>
        internal bool AskAndSave() { return ConfirmDiscardChanges(); }
        /// <summary>元に戻すの外で図面を変えた (isModified)</summary>
        internal bool blEditFile { get { return isModified; } set { isModified = value; } }
        /// <summary>
        /// ChangeWindowTitle passes the title on to UpdateWindowTitle. AddRecentFile passes its
        /// file name and object list to ApplyLoadedObjects, the same call ProcessLoadedObjects
        /// makes.
        /// </summary>
        internal void ChangeWindowTitle(string title) { UpdateWindowTitle(title); }
        internal void AddRecentFile(string fileName, List<SceneObject> loaded) { ApplyLoadedObjects(fileName, loaded); }
        #endregion

        #region レイヤー
        /// <summary>
        /// Copies the selected layer item, or the first item when nothing is selected, and returns
        /// CreateLayerCopy's int. The list must hold at least one item when nothing is selected. An
        /// item that is not a LayerListItem reaches CreateLayerCopy as null through the as cast.
        /// </summary>
        internal int GenerateNewLayerID() { return CreateLayerCopy((LayerList_List.SelectedItem ?? LayerList_List.Items[0]) as LayerListItem); }
        #endregion

        #region パネルの幅 (m_LayoutPanelWidth, m_StandardPanelWidth)
        /// <summary>
        /// The two panel widths are plain doubles in m_LayoutPanelWidth and m_StandardPanelWidth;
        /// these names only read and write them.
        /// </summary>
        internal double layoutPanelWidth { get { return m_LayoutPanelWidth; } set { m_LayoutPanelWidth = value; } }
        internal double standardPanelWidth { get { return m_StandardPanelWidth; } set { m_StandardPanelWidth = value; } }
        #endregion

        #region バルーン (PlayBalloonAnimation)
        /// <summary>
        /// ShowBalloon, BybBalloonClose and NoticeBalloonTip all call PlayBalloonAnimation with the
        /// same type, location and text. Each does exactly what PlayBalloonAnimation does with
        /// those arguments.
        /// </summary>
        internal void ShowBalloon(BalloonType type, OpenTK.Vector3 location, string text) { PlayBalloonAnimation(type, location, text); }
        internal void BybBalloonClose(BalloonType type, OpenTK.Vector3 location, string text) { PlayBalloonAnimation(type, location, text); }
        #endregion

        #region 追加する部品 (m_oProductObject, _currentStandard, _tmpModelType)
        /// <summary>
        /// m_Material, Opengl1 and _tmpStandard share m_oProductObject. Assigning null through any
        /// one of them clears it for all three.
        /// </summary>
        internal SceneObject m_Material { get { return m_oProductObject; } set { m_oProductObject = value; } }
        internal SceneObject Opengl1 { get { return m_oProductObject; } set { m_oProductObject = value; } }
        internal SceneObject _tmpStandard { get { return m_oProductObject; } set { m_oProductObject = value; } }
        /// <summary>
        /// Returns the item that CreateDiyMaterialItem builds for the given material, list index
        /// and custom flag.
        /// </summary>
        internal ModelListItem_DiyMat AddMaterialModelList(DiyMaterialInfo info, int index, bool isCustom) { return CreateDiyMaterialItem(info, index, isCustom); }
        internal _2xStandard standardInfo { get { return _currentStandard; } set { _currentStandard = value; } }
        /// <summary>
        /// miType keeps the model type of the part to add, in _tmpModelType.
        /// </summary>
        internal ModelType miType { get { return _tmpModelType; } set { _tmpModelType = value; } }
        /// <summary>
        /// BuildingStdTreeView returns GetActiveTreeView's tree view, and setModelName returns the
        /// name GetNewStandardName gives for a tree view and a title. The two can be chained as
        /// setModelName(BuildingStdTreeView(), title).
        /// </summary>
        internal System.Windows.Controls.TreeView BuildingStdTreeView() { return GetActiveTreeView(); }
        internal string setModelName(System.Windows.Controls.TreeView tv, string title) { return GetNewStandardName(tv, title); }
        #endregion

        #region 材料の履歴 (m_histroyMatItems)
        /// <summary>
        /// Passes the old and the new history dictionaries, both keyed by int, on to
        /// RefreshPolygonHistoryItems in that order.
        /// </summary>
        internal void UpdateMatHistoryItemList(Dictionary<int, HistoryMatListItems> oldItems, Dictionary<int, HistoryMatListItems> newItems) { RefreshPolygonHistoryItems(oldItems, newItems); }
        /// <summary>材料の履歴にある項目 (一覧から動かした・作り直した材料の履歴を探す)</summary>
        internal IEnumerable<HistoryMatListItems> m_aryDeleteObj { get { return m_histroyMatItems; } }
        #endregion

        #region マニピュレーターの位置を受ける作業用部材 (m_WorkObject)
        /// <summary>
        /// machiModel and testTrans_AABB share m_WorkObject, so reassigning one reassigns the
        /// other.
        /// </summary>
        internal SceneObject machiModel { get { return m_WorkObject; } set { m_WorkObject = value; } }
        internal SceneObject testTrans_AABB { get { return m_WorkObject; } set { m_WorkObject = value; } }
        #endregion

        #region チュートリアル (m_TutorialWindow)
        /// <summary>F10 で出すサブウィンドウ (起動時に作られ、言語の切り替えで作り直される説明ウィンドウ)</summary>
        internal TutorialWindow subWindow { get { return m_TutorialWindow; } }
        /// <summary>ガイドビデオ (チュートリアル) の窓: while it shows, the view does no hot tracking</summary>
        internal System.Windows.Window videoPlayer { get { return m_TutorialWindow; } }
        #endregion

        #region デバイスコンテキスト・リモートメッセージ (deviceContext, remoteReceiver)
        /// <summary>
        /// m_hDC is the third name of deviceContext, and remoteControl the second name of
        /// remoteReceiver; both are settable.
        /// </summary>
        internal System.IntPtr m_hDC { get { return deviceContext; } set { deviceContext = value; } }
        internal RemoteMessageWindow remoteControl { get { return remoteReceiver; } set { remoteReceiver = value; } }
        #endregion

        #region 数値入力の起点と軸 (ysManipLocation, drawPlane)
        /// <summary>
        /// ysManipLocation is an OpenTK Vector3 struct, so reading mov_LocationVector gives a copy.
        /// The start point of numeric input changes only when a whole vector is assigned.
        /// </summary>
        internal OpenTK.Vector3 mov_LocationVector { get { return ysManipLocation; } set { ysManipLocation = value; } }
        // 数値入力の軸 (移動の操作 1: Z, 2: Y, 3: X): ホバー (StartNumericInput) と押したときに入り、数値の移動 (MoveSelectedObjects) が読む
        internal int mov_Operation { get { return drawPlane; } set { drawPlane = value; } }
        /// <summary>
        /// The second name of drawPlane, holding the same axis number as mov_Operation.
        /// </summary>
        internal int ysManipulateMove_Operation { get { return drawPlane; } set { drawPlane = value; } }
        #endregion

        #region 読み込んだオブジェクト (ApplyLoadedObjects)
        /// <summary>
        /// Hands the file name and the loaded list straight to ApplyLoadedObjects, like
        /// AddRecentFile.
        /// </summary>
        internal void ProcessLoadedObjects(string fileName, List<SceneObject> loaded) { ApplyLoadedObjects(fileName, loaded); }
        #endregion

        #region 印刷ページ (DrawPrintPage, ShowPrintPage)
        /// <summary>
        /// DrawViewPort passes a print list and a start position to DrawPrintPage, while
        /// DrawPreview passes only a page index to ShowPrintPage. The list comes from the caller,
        /// not from m_PrintList.
        /// </summary>
        internal void DrawViewPort(List<PrintListItem> list, int start) { DrawPrintPage(list, start); }
        internal void DrawPreview(int index) { ShowPrintPage(index); }
        #endregion

        #region レイヤー・バルーン
        /// <summary>
        /// Has the WPF mouse-button handler signature, so it can be attached to a layer item's
        /// click; it goes on to OnLayerClick.
        /// </summary>
        internal void LayerListItem_LayerClick(object sender, System.Windows.Input.MouseButtonEventArgs e) { OnLayerClick(sender, e); }
        internal void NoticeBalloonTip(BalloonType type, OpenTK.Vector3 location, string text) { PlayBalloonAnimation(type, location, text); }
        #endregion

        #region 規格材の保存が要る (stageChange)
        /// <summary>
        /// msbSaveFlag, _isEdited and m_bIsPartsListChanged are one bool, stageChange. Clearing any
        /// of them clears all three.
        /// </summary>
        internal bool msbSaveFlag { get { return stageChange; } set { stageChange = value; } }
        internal bool _isEdited { get { return stageChange; } set { stageChange = value; } }
        internal bool m_bIsPartsListChanged { get { return stageChange; } set { stageChange = value; } }
        #endregion

        #region 置くボタン (afm) の説明
        /// <summary>
        /// If afm.ToolTip already is a ScreenTip, it is returned. Otherwise a new ScreenTip is put
        /// into ToolTip, replacing any other tooltip value such as plain text, and returned. From
        /// then on every read returns that same ScreenTip.
        /// </summary>
        internal ScreenTip PutButtonScreenTip { get { return afm.ToolTip as ScreenTip ?? (ScreenTip)(afm.ToolTip = new ScreenTip()); } }
        #endregion


        #region ビューに重ねるもの (graphicsResources)
        /// <summary>
        /// Four names for graphicsResources, with no setter. The Icons, Logo, DimLine and ProtLine
        /// names below reach into graphicsResources at each read. They follow the field if it is
        /// replaced, and throw NullReferenceException while it is null.
        /// </summary>
        internal ViewOverlays labelRenderer { get { return graphicsResources; } }
        internal ViewOverlays dimensionRenderer { get { return graphicsResources; } }
        internal ViewOverlays guideRenderer { get { return graphicsResources; } }
        internal ViewOverlays backgroundRenderer { get { return graphicsResources; } }
        /// <summary>
        /// axControlIcon, iconRenderer and selectionTool are the same ViewIconRenderer,
        /// graphicsResources.Icons.
        /// </summary>
        internal ViewIconRenderer axControlIcon { get { return graphicsResources.Icons; } }
        internal ViewIconRenderer iconRenderer { get { return graphicsResources.Icons; } }
        internal ViewIconRenderer selectionTool { get { return graphicsResources.Icons; } }
        internal AppLogoIcon axAppLogo { get { return graphicsResources.Logo; } }
        /// <summary>
        /// axDimLine and axProtLine are two separate measure lines, DimLine and ProtLine.
        /// vertexGuide further down returns axDimLine, so it is the dimension line.
        /// </summary>
        internal MeasureLine axDimLine { get { return graphicsResources.DimLine; } }
        internal MeasureLine axProtLine { get { return graphicsResources.ProtLine; } }
        #endregion

        #region ホットトラッキング (hotObject)
        /// <summary>
        /// m_LastHotIcon and m_HoverObject share hotObject; setting it to null through either
        /// clears the hot object for both.
        /// </summary>
        internal SceneObject m_LastHotIcon { get { return hotObject; } set { hotObject = value; } }
        internal SceneObject m_HoverObject { get { return hotObject; } set { hotObject = value; } }
        #endregion

        #region 選択の反映 (UpdateSelectionState)
        /// <summary>
        /// These three pass the refresh flag unchanged to UpdateSelectionState and do nothing else.
        /// SetSelectedObjectUniqIDsWPFControl does the same, and SetParameterNames always passes
        /// true.
        /// </summary>
        internal void RefreshSelection(bool refreshControls) { UpdateSelectionState(refreshControls); }
        internal void UpdateSelection(bool refreshControls) { UpdateSelectionState(refreshControls); }
        internal void SelectAll(bool refreshControls) { UpdateSelectionState(refreshControls); }
        #endregion

        #region カメラを載せる (InitCusorByMode)
        /// <summary>
        /// ApplyCamera and SetCamera call InitCusorByMode with the camera. _2xCameraChange and
        /// ResetWwComboZoom reach the same method through ApplyCamera.
        /// </summary>
        internal void ApplyCamera(ViewCamera camera) { InitCusorByMode(camera); }
        internal void SetCamera(ViewCamera camera) { InitCusorByMode(camera); }
        #endregion

        #region 変更の記録 (CommitModelState)
        /// <summary>
        /// m_pendingCommit reads and writes pendingCommit, and UpdateEditState passes its flag to
        /// CommitModelState.
        /// </summary>
        internal bool m_pendingCommit { get { return pendingCommit; } set { pendingCommit = value; } }
        internal void UpdateEditState(bool isEdited) { CommitModelState(isEdited); }
        #endregion

        #region 画面の倍率 (dpiScale)
        /// <summary>
        /// m_sys is the third name of dpiScale, the same Point that hsXY returns.
        /// </summary>
        internal System.Windows.Point m_sys { get { return dpiScale; } set { dpiScale = value; } }
        #endregion

        #region 通知のフェードのタイマー (m_DrawOpacityTimer)
        /// <summary>
        /// noticeTimer can replace m_DrawOpacityTimer, while tiAnimationPath only reads it; both
        /// return the one fade timer.
        /// </summary>
        internal System.Windows.Forms.Timer noticeTimer { get { return m_DrawOpacityTimer; } set { m_DrawOpacityTimer = value; } }
        internal System.Windows.Forms.Timer tiAnimationPath { get { return m_DrawOpacityTimer; } }
        #endregion

        #region 印刷リスト・用紙の向き・並べ方 (lstPrintList, comboStackMode, comboPrintArrangement)
        /// <summary>
        /// printListBox and LayerList_PrintSel are the one ListBox lstPrintList. The two pairs
        /// below are the combo boxes comboStackMode and comboPrintArrangement, and
        /// cmbPageOrientation further down is a get-only name of comboStackMode too.
        /// </summary>
        internal ListBox printListBox { get { return lstPrintList; } set { lstPrintList = value; } }
        internal ListBox LayerList_PrintSel { get { return lstPrintList; } set { lstPrintList = value; } }
        internal System.Windows.Controls.ComboBox orientationComboBox { get { return comboStackMode; } set { comboStackMode = value; } }
        internal System.Windows.Controls.ComboBox DrawPaperDirection { get { return comboStackMode; } set { comboStackMode = value; } }
        internal System.Windows.Controls.ComboBox scaleComboBox { get { return comboPrintArrangement; } set { comboPrintArrangement = value; } }
        internal System.Windows.Controls.ComboBox DrawPaperRatio { get { return comboPrintArrangement; } set { comboPrintArrangement = value; } }
        #endregion
        #region 材料の一覧 (stackPanelDiyMaterial, m_MaterialExpanderWrap)
        /// <summary>
        /// DIYMatListsStackPanel is stackPanelDiyMaterial, while Model_PolygonListsStackPanel is a
        /// different panel, m_MaterialExpanderWrap.
        /// </summary>
        internal StackPanel DIYMatListsStackPanel { get { return stackPanelDiyMaterial; } set { stackPanelDiyMaterial = value; } }
        internal StackPanel Model_PolygonListsStackPanel { get { return m_MaterialExpanderWrap; } set { m_MaterialExpanderWrap = value; } }
        /// <summary>
        /// Passes the path, image control and standard type to SetImage unchanged.
        /// </summary>
        internal void OpenTextureFileWindow(string path, System.Windows.Controls.Image image, StandardType type) { SetImage(path, image, type); }
        /// <summary>規格材の画像 (Tag にパス) と材質 (テクスチャ番号) の選択</summary>
        internal System.Windows.Controls.Image mtsImgDrawPathTB { get { return standardImage; } }
        /// <summary>
        /// Get-only name for standardTextureComboBox, like mtsImgDrawPathTB above and TabStandard
        /// below for their fields.
        /// </summary>
        internal System.Windows.Controls.ComboBox mtsCmbMatNumber { get { return standardTextureComboBox; } }
        /// <summary>部品の追加タブ (見出しで追加か置き換えかを決める)</summary>
        internal System.Windows.Controls.TabItem TabStandard { get { return ribbonTabAddObject; } }
        #endregion

        #region 分度器の角度 (InDim1Sz_Angle)
        /// <summary>
        /// Builds a new AngleBox on each read, wrapping InDim1Sz_Angle. The wrapper keeps no value
        /// of its own, so every read sees the text box's current text.
        /// </summary>
        internal AngleBox ProtractorAngle { get { return new AngleBox(InDim1Sz_Angle); } }

        /// <summary>角度の入力欄を角度 (度) として読み書きする</summary>
        internal sealed class AngleBox
        {
            /// <summary>
            /// The text box is the only state; Angle reads or writes its Text each time it is used.
            /// </summary>
            private readonly System.Windows.Controls.TextBox m_Box;
            internal AngleBox(System.Windows.Controls.TextBox box) { m_Box = box; }
            internal float Angle
            {
                // Parses the text with UnitConverter.GetText2CalcResult and tells it whether the
                // current culture writes a decimal comma. angle starts at 0 and is returned as the
                // converter leaves it.
                get { float angle = 0f; UnitConverter.GetText2CalcResult(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",", m_Box.Text, ref angle); return angle; }
                // Formats the value with the format string StringTable.ratF in the current
                // culture. A culture with a decimal comma writes one, and the getter's comma flag
                // reads it back the same way.
                set { m_Box.Text = value.ToString(StringTable.ratF); }
            }
        }
        #endregion

        #region 材料の一覧・カメラ・選択・注記 (一行の別名)
        /// <summary>
        /// Passes type, header and item unchanged to AddModelList_UpdateGroupComboBox.
        /// </summary>
        internal void AddMaterialGarally(ModelType type, EditableTitleGrid header, ModelListItem item) { AddModelList_UpdateGroupComboBox(type, header, item); }
        /// <summary>モデル表示のカメラ (m_ModelCamera) を初期値に: 取り込んだモデルはビューの中心に置くので、ビューのカメラはそのまま</summary>
        internal void _2xCameraInitial() { m_ModelCamera = new ModelCamera(); }
        /// <summary>
        /// Hands the degree value on to SetViewCameraUp.
        /// </summary>
        internal void ResetRotationAngle(double degree) { SetViewCameraUp(degree); }
        /// <summary>
        /// Both go through ApplyCamera, so they end in InitCusorByMode with the given camera.
        /// </summary>
        internal void _2xCameraChange(ViewCamera camera) { ApplyCamera(camera); }
        internal void ResetWwComboZoom(ViewCamera camera) { ApplyCamera(camera); }
        internal void SetSelectedObjectUniqIDsWPFControl(bool refreshControls) { UpdateSelectionState(refreshControls); }
        /// <summary>
        /// Returns CheckBeforeEditObject's result unchanged.
        /// </summary>
        internal bool CanPnlPictureChanged() { return CheckBeforeEditObject(); }
        /// <summary>
        /// Hands the object to RegisterModel.
        /// </summary>
        internal void CreateDimension(SceneObject obj) { RegisterModel(obj); }
        internal void SetModeButtonColors(bool highlight) { HighlightOperationButton(); }
        /// <summary>
        /// Has the routed-event handler signature, so a ribbon button can be wired to it; it runs
        /// MakeProtractor with the same sender and arguments.
        /// </summary>
        internal void Ribbon_CommentAngle_Click(object sender, System.Windows.RoutedEventArgs e) { MakeProtractor(sender, e); }
        /// <summary>
        /// Reads deviceContext and settings.SceneBackgroundMode at the time of the call and passes
        /// them to SetTexture on graphicsResources. The settings object must therefore be set, and
        /// the mode written, before the call.
        /// </summary>
        internal void BackgroundColorChange() { backgroundRenderer.SetTexture(deviceContext, settings.SceneBackgroundMode); }
        /// <summary>
        /// Creates a new PolygonListBuilder on every read, so two reads give two separate builders.
        /// </summary>
        internal PolygonListBuilder polygonMakerActivation { get { return new PolygonListBuilder(); } }
        internal MeasureLine vertexGuide { get { return axDimLine; } }
        #endregion

        #region 規格材のツリー (treeView*Material)
        /// <summary>
        /// The five tree names each map to one material tree, in order lumber, pine board, plywood,
        /// cylinder and round board, and each of them is settable.
        /// </summary>
        internal System.Windows.Controls.TreeView lvProductsLumber { get { return treeViewLumberMaterial; } set { treeViewLumberMaterial = value; } }
        internal System.Windows.Controls.TreeView lvProductsBoard { get { return treeViewPineBoardMaterial; } set { treeViewPineBoardMaterial = value; } }
        internal System.Windows.Controls.TreeView lvProductsPlyWood { get { return treeViewPlywoodMaterial; } set { treeViewPlywoodMaterial = value; } }
        internal System.Windows.Controls.TreeView lvProductsCylinder { get { return treeViewCylinderMaterial; } set { treeViewCylinderMaterial = value; } }
        internal System.Windows.Controls.TreeView lvProductsRoundBoard { get { return treeViewRoundBoardMaterial; } set { treeViewRoundBoardMaterial = value; } }
        #endregion

        #region 規格材のサイズ・単価・重量の入力欄 (textBoxThickness, textBoxLength, textBoxDepth, textBoxPrice, textBoxWeight)
        /// <summary>
        /// Get-only: txtWidth, txtOver, txtBasis, txtOffset and txtBevel are, in order, the
        /// thickness, length, depth, price and weight boxes. For example, txtOffset.Text is the
        /// price text.
        /// </summary>
        internal TextBox txtWidth { get { return textBoxThickness; } }
        internal TextBox txtOver { get { return textBoxLength; } }
        internal TextBox txtBasis { get { return textBoxDepth; } }
        internal TextBox txtOffset { get { return textBoxPrice; } }
        internal TextBox txtBevel { get { return textBoxWeight; } }
        #endregion

        #region 規格材の名前 (mtsTxtName)、取り込んだモデルの名前・単価・色・透明度・つや (txtStandardName, txtUnitPrice, ImageColorRectangle, ImageTransparencySlider, ImageSpecularSlider)
        /// <summary>
        /// standardTextName is mtsTxtName, while StandardNameText is the other box,
        /// txtStandardName; the two names return different text boxes.
        /// </summary>
        internal TextBox standardTextName { get { return mtsTxtName; } }
        internal TextBox StandardNameText { get { return txtStandardName; } }
        internal TextBox StandardMatePrice { get { return txtUnitPrice; } }
        /// <summary>
        /// StandardMaterialCollor and StandardPolygonColor are the one rectangle
        /// ImageColorRectangle, so a fill set through one is seen through the other.
        /// </summary>
        internal System.Windows.Shapes.Rectangle StandardMaterialCollor { get { return ImageColorRectangle; } }
        internal System.Windows.Shapes.Rectangle StandardPolygonColor { get { return ImageColorRectangle; } }
        /// <summary>
        /// The transparency names go to ImageTransparencySlider and the specular names to
        /// ImageSpecularSlider, two names for each slider.
        /// </summary>
        internal System.Windows.Controls.Slider AxAnt_slider { get { return ImageTransparencySlider; } }
        internal System.Windows.Controls.Slider isStandardSliderTransparent { get { return ImageTransparencySlider; } }
        internal System.Windows.Controls.Slider MaterialSpecularSlider { get { return ImageSpecularSlider; } }
        internal System.Windows.Controls.Slider isStandardSliderSpecular { get { return ImageSpecularSlider; } }
        #endregion

        #region 木取り図を描き直す (OnCutListClick)
        /// <summary>
        /// Calls the click handler with a null sender and null event args, as though the click came
        /// from no control.
        /// </summary>
        internal void btnCutOrderRedrawClick() { OnCutListClick(null, null); }
        #endregion

        #region 選択のパネル (UpdateSelectionState)
        internal void SetParameterNames() { UpdateSelectionState(true); }
        #endregion

        #region コントロールの別名 (the same element under the names other pieces use)
        /// <summary>
        /// floorToggle is ShowGridToggle, a different control from floorCheckBox, which chkFloor,
        /// toggleGrid and rbtnSceneFloorEnabled return. In the same way, shadowToggle is
        /// StatusShadowToggle and stands apart from shadowCheckBox.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton floorToggle { get { return ShowGridToggle; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkFloor { get { return floorCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleGrid { get { return floorCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton rbtnSceneFloorEnabled { get { return floorCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton shadowToggle { get { return StatusShadowToggle; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkShadow { get { return shadowCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleShadow { get { return shadowCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton rbtnSceneShadowEnabled { get { return shadowCheckBox; } }
        /// <summary>
        /// All four outline names are the one outlineCheckBox, unlike the floor and shadow groups,
        /// where the first name is a separate toggle.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton outlineToggle { get { return outlineCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkOutline { get { return outlineCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleOutline { get { return outlineCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton rbtnSceneOutlineEnabled { get { return outlineCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkBaloon { get { return balloonCheckBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton rbtnBalloon { get { return balloonCheckBox; } }
        /// <summary>
        /// chkSoundOn and soundCheckBox are rbtnEffectSound, while chkSoundDlg further down is
        /// rbtnStumpMenu, a different button.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton chkSoundOn { get { return rbtnEffectSound; } }
        internal System.Windows.Controls.Primitives.ToggleButton soundCheckBox { get { return rbtnEffectSound; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkSnap { get { return rbtnAutoSnap; } }
        /// <summary>
        /// rbtnLightFollow and chkLightEyes both return LightToggle.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton rbtnLightFollow { get { return LightToggle; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkLightEyes { get { return LightToggle; } }
        internal System.Windows.Controls.Primitives.ToggleButton chkSoundDlg { get { return rbtnStumpMenu; } }
        /// <summary>
        /// All seven move names return Ribbon_Btn_Move, so checking the button through any one of
        /// them checks that one button.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton moveModeButton { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton btnMove { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton cog3dMov { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_MoveObject { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton tbtnTopLayer { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton tbToggleMove { get { return Ribbon_Btn_Move; } }
        internal System.Windows.Controls.Primitives.ToggleButton tglTransformMove { get { return Ribbon_Btn_Move; } }
        /// <summary>
        /// Ribbon_Tgl_Projectionmode returns the status bar toggle StatusOrthoToggle.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton Ribbon_Tgl_Projectionmode { get { return StatusOrthoToggle; } }
        /// <summary>
        /// textAABB_X0, X1, Y0 and Y1 map to LengthBoxX0Name, X1Name, Y0Name and Y1Name.
        /// InDim1Sz_L, _H, _W, _Rkt and txtBoxTopDimW, H, D plus txtBoxFtDimW reach the same four
        /// boxes in the same order.
        /// </summary>
        internal TextBox textAABB_X0 { get { return LengthBoxX0Name; } }
        internal TextBox textAABB_X1 { get { return LengthBoxX1Name; } }
        internal TextBox textAABB_Y0 { get { return LengthBoxY0Name; } }
        internal TextBox textAABB_Y1 { get { return LengthBoxY1Name; } }
        /// <summary>
        /// textRotate_X, _Y and _Z return AabbBoxDxName, DyName and DzName in that order, while
        /// InDim1Rf_X, _Y and _Z run the other way: Dz, Dy, Dx. Rotation operation 1, about Z,
        /// therefore shows in the same box as textRotate_Z.
        /// </summary>
        internal TextBox textRotate_X { get { return AabbBoxDxName; } }
        internal TextBox textRotate_Y { get { return AabbBoxDyName; } }
        internal TextBox textRotate_Z { get { return AabbBoxDzName; } }
        /// <summary>
        /// textAABB_Dx is AabbBoxDxName, the box textRotate_X returns, but it is typed as Control,
        /// so Text is not reachable through this name without a cast.
        /// </summary>
        internal Control textAABB_Dx { get { return AabbBoxDxName; } }
        /// <summary>
        /// textCutAngle_0_Y, _Z and _XZ are CutAngleYName, CutAngleZName and CutAngleXZName, the
        /// same boxes as InDim1Ct_X, _Y and _Z.
        /// </summary>
        internal TextBox textCutAngle_0_Y { get { return CutAngleYName; } }
        internal TextBox textCutAngle_0_Z { get { return CutAngleZName; } }
        internal TextBox textCutAngle_0_XZ { get { return CutAngleXZName; } }
        // 吹き出しの数値の欄 (InDim1*、操作 1～4 の順) と同じ欄の別名: 回転の操作 1 は Z 軸まわり (RotateSelected)
        internal TextBox InDim1Mv_X { get { return textAABB_Longest; } }
        /// <summary>
        /// InDim1Mv_X, _Y and _Z return the longest, middle and shortest boxes, as set_x1, set_y1
        /// and set_z1 do, so operation 1 of a numeric move is typed into textAABB_Longest.
        /// </summary>
        internal TextBox InDim1Mv_Y { get { return textAABB_Middle; } }
        internal TextBox InDim1Mv_Z { get { return textAABB_Shortest; } }
        internal TextBox set_x1 { get { return textAABB_Longest; } }
        internal TextBox set_y1 { get { return textAABB_Middle; } }
        internal TextBox set_z1 { get { return textAABB_Shortest; } }
        internal TextBox InDim1Sz_L { get { return LengthBoxX0Name; } }
        internal TextBox InDim1Sz_H { get { return LengthBoxX1Name; } }
        internal TextBox InDim1Sz_W { get { return LengthBoxY0Name; } }
        internal TextBox InDim1Sz_Rkt { get { return LengthBoxY1Name; } }
        /// <summary>
        /// SetLengthX and SetLengthZ are LengthBoxX0Name and LengthBoxY0Name, the first and third
        /// size boxes, the same ones as InDim1Sz_L and InDim1Sz_W.
        /// </summary>
        internal TextBox SetLengthX { get { return LengthBoxX0Name; } }
        internal TextBox SetLengthZ { get { return LengthBoxY0Name; } }
        internal TextBox InDim1Rf_X { get { return AabbBoxDzName; } }
        internal TextBox InDim1Rf_Y { get { return AabbBoxDyName; } }
        internal TextBox InDim1Rf_Z { get { return AabbBoxDxName; } }
        internal TextBox InDim1Ct_X { get { return CutAngleYName; } }
        internal TextBox InDim1Ct_Y { get { return CutAngleZName; } }
        internal TextBox InDim1Ct_Z { get { return CutAngleXZName; } }
        /// <summary>
        /// InDim1Ct_D is CutAngleXZMinusName, a fourth cut angle box that txtBoxFtPrtReferenceH in
        /// the next group also returns.
        /// </summary>
        internal TextBox InDim1Ct_D { get { return CutAngleXZMinusName; } }
        // 計算機のボタンの欄 (OnCalculatorButtonClick): 各群の並びは上の欄の操作 1～4 の順
        internal TextBox txtBoxSideDimW { get { return textAABB_Shortest; } }
        /// <summary>
        /// Taken in order, the calculator names run Shortest, Middle, Longest and then Dz, Dy, Dx,
        /// the reverse of InDim1Mv and textRotate. txtBoxSideDimW and InDim1Mv_Z are therefore one
        /// box, textAABB_Shortest.
        /// </summary>
        internal TextBox txtBoxSideDimHD { get { return textAABB_Middle; } }
        internal TextBox txtBoxSideDimDD { get { return textAABB_Longest; } }
        internal TextBox txtBoxSidePrtD { get { return AabbBoxDzName; } }
        internal TextBox txtBoxSidePrtH { get { return AabbBoxDyName; } }
        internal TextBox txtBoxSidePrtW { get { return AabbBoxDxName; } }
        /// <summary>
        /// The top and front names continue through the four size boxes and then the four cut angle
        /// boxes, so txtBoxFtDimW is LengthBoxY1Name and txtBoxFtDimH is CutAngleYName.
        /// </summary>
        internal TextBox txtBoxTopDimW { get { return LengthBoxX0Name; } }
        internal TextBox txtBoxTopDimH { get { return LengthBoxX1Name; } }
        internal TextBox txtBoxTopDimD { get { return LengthBoxY0Name; } }
        internal TextBox txtBoxFtDimW { get { return LengthBoxY1Name; } }
        internal TextBox txtBoxFtDimH { get { return CutAngleYName; } }
        internal TextBox txtBoxFtDimD { get { return CutAngleZName; } }
        internal TextBox txtBoxFtPrtReferenceW { get { return CutAngleXZName; } }
        internal TextBox txtBoxFtPrtReferenceH { get { return CutAngleXZMinusName; } }
        // 角の丸めの欄 (角 0～3: 左上・右上・右下・左下) は吹き出しの数値の欄 InDim1Rd_X, _Y, _Z, _D
        internal TextBox TextEditRound_LU { get { return InDim1Rd_X; } }
        internal TextBox TextEditRound_RU { get { return InDim1Rd_Y; } }
        internal TextBox TextEditRound_RD { get { return InDim1Rd_Z; } }
        internal TextBox TextEditRound_LD { get { return InDim1Rd_D; } }
        /// <summary>
        /// Ribbon_HideSelected returns toolHiddenItem, typed as Control.
        /// </summary>
        internal Control Ribbon_HideSelected { get { return toolHiddenItem; } }
        /// <summary>
        /// gridMain is grdMAIN and grdFolder is m_grid, two separate grids.
        /// </summary>
        internal Grid gridMain { get { return grdMAIN; } }
        internal Grid grdFolder { get { return m_grid; } }
        internal TabItem tabLabelHome { get { return tabHome; } }
        /// <summary>
        /// cbGridSpace and StatusGridComboBox are both floorPitch, while the division box floorDiv
        /// and the user pitch text floorPitchUserValue have one name each.
        /// </summary>
        internal ComboBox cbGridSpace { get { return floorPitch; } }
        internal ComboBox StatusGridComboBox { get { return floorPitch; } }
        internal ComboBox cbGridSpaceDetail { get { return floorDiv; } }
        internal TextBox txtGridSpace { get { return floorPitchUserValue; } }
        /// <summary>
        /// A get-only name of comboStackMode, the same combo box that orientationComboBox and
        /// DrawPaperDirection can replace.
        /// </summary>
        internal ComboBox cmbPageOrientation { get { return comboStackMode; } }
        internal System.Windows.Controls.Primitives.ToggleButton groupCriteriaCheckBox { get { return checkBox_GroupCriteria; } }
        internal ComboBox comboBox_Style { get { return drawStyleComboBox; } }
        /// <summary>
        /// checkBox_NoAggregated returns btgButtonPriceExceptFromEstimation_Square.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_NoAggregated { get { return btgButtonPriceExceptFromEstimation_Square; } }
        /// <summary>
        /// tbtn2dDesk, tbtn2dWalking and tbtn2dFly return DeskButtonName, WalkingButtonName and
        /// FlyButtonName, and eyeHeightSlider is sa2dWalkingHeight.
        /// </summary>
        internal Fluent.RadioButton tbtn2dDesk { get { return DeskButtonName; } }
        internal Fluent.RadioButton tbtn2dWalking { get { return WalkingButtonName; } }
        internal Fluent.RadioButton tbtn2dFly { get { return FlyButtonName; } }
        internal System.Windows.Controls.Slider eyeHeightSlider { get { return sa2dWalkingHeight; } }
        /// <summary>
        /// Numbered from large to small: toggleTextSize01 is textSizeLarge, 02 is textSizeMedium
        /// and 03 is textSizeSmall.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton toggleTextSize01 { get { return textSizeLarge; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleTextSize02 { get { return textSizeMedium; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleTextSize03 { get { return textSizeSmall; } }
        /// <summary>
        /// toggleBackGroundType01 to 03 return btgBackgroundColor1 to 3, in order.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton toggleBackGroundType01 { get { return btgBackgroundColor1; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleBackGroundType02 { get { return btgBackgroundColor2; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleBackGroundType03 { get { return btgBackgroundColor3; } }
        /// <summary>
        /// TextLinePattern and TextLinePattern2 are two combo boxes, cmbLnStyle and cmbLnStyle2,
        /// while TextLineWidth and TextLineEnd are cmbLnWeight and cmbArrowType.
        /// </summary>
        internal ComboBox TextLinePattern { get { return cmbLnStyle; } }
        internal ComboBox TextLinePattern2 { get { return cmbLnStyle2; } }
        internal ComboBox TextLineWidth { get { return cmbLnWeight; } }
        internal ComboBox TextLineEnd { get { return cmbArrowType; } }
        internal System.Windows.Controls.Primitives.ToggleButton TextDisplay { get { return ShowValue; } }
        internal System.Windows.Shapes.Rectangle imgDimLineColor { get { return rectLineColor; } }
        internal TextBox tbDukeCommentEdit { get { return textBox_CommentText; } }
        internal ComboBox comboBox_Layer { get { return cmbLayer; } }
        /// <summary>
        /// comboBox_AdditionalType and cbFontList both return pnlPicture_graphFont, so they are one
        /// combo box.
        /// </summary>
        internal ComboBox comboBox_AdditionalMode { get { return pnlPicture_cmbType; } }
        internal ComboBox comboBox_AdditionalType { get { return pnlPicture_graphFont; } }
        /// <summary>
        /// The five picture check boxes map one to one. AdditionalAlign goes to the frame box and
        /// AdditionalSide to the aspect ratio box, followed by italic, bold and back colour mode.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_AdditionalAlign { get { return pnlPicture_cb_Frame; } }
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_AdditionalSide { get { return pnlPicture_cb_AspectRatioFixed; } }
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_Italic { get { return pnlPicture_cb_Italic; } }
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_Bold { get { return pnlPicture_cb_Bold; } }
        internal System.Windows.Controls.Primitives.ToggleButton checkBox_PictureAsBack { get { return pnlPicture_cb_BackColorMode; } }
        /// <summary>
        /// PictureRotationNumericUpDown returns fontSizeTextBox, and PicturePathLabel returns
        /// btnPnlPicture_ChangeImage typed as TextBox.
        /// </summary>
        internal TextBox PictureRotationNumericUpDown { get { return fontSizeTextBox; } }
        internal TextBox PicturePathLabel { get { return btnPnlPicture_ChangeImage; } }
        internal System.Windows.Shapes.Rectangle pnlPicture_rectColor { get { return rectForeColor; } }
        internal ComboBox cbFontList { get { return pnlPicture_graphFont; } }
        /// <summary>
        /// cbCameraFOV returns fovComboBox.
        /// </summary>
        internal ComboBox cbCameraFOV { get { return fovComboBox; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleTextBillBoard { get { return textBillboard; } }
        // 上面・下面の視点の向きのトグル (0/90/180/270 度)
        internal Control btnViewSwitch1 { get { return tglRot0; } }
        /// <summary>
        /// The view-rotation toggles are typed as Control, and after tglRot0 they return tglRot90,
        /// tglRot180 and tglRot270 in order.
        /// </summary>
        internal Control btnViewSwitch2 { get { return tglRot90; } }
        internal Control btnViewSwitch3 { get { return tglRot180; } }
        internal Control btnViewSwitch4 { get { return tglRot270; } }
        // シーンの描画モード (線だけ・面だけ・面と線・面と隠れ線も)
        internal System.Windows.Controls.Primitives.ToggleButton toggleWireMesh { get { return btnViewEdge; } }
        /// <summary>
        /// After toggleWireMesh as btnViewEdge, toggleSolid is btnViewFace, toggleWireSolid is
        /// btnViewFaceEdge and toggleWireSolidHidden is btnViewFaceEdgeAll.
        /// </summary>
        internal System.Windows.Controls.Primitives.ToggleButton toggleSolid { get { return btnViewFace; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleWireSolid { get { return btnViewFaceEdge; } }
        internal System.Windows.Controls.Primitives.ToggleButton toggleWireSolidHidden { get { return btnViewFaceEdgeAll; } }
        #endregion

        #region DIY 材料の入力欄 (追加の確かめ mtsInpT3*・色と透明度・つやは DIY タブの欄の別名)
        /// <summary>
        /// Each name returns the field written after it, not one with a matching word:
        /// mtsInpT3TextBoxThickness returns DIYMATPitchText1 and mtsInpT3TextBoxPitch returns
        /// DIYMATNameText1. Read each mapping here rather than from the name.
        /// </summary>
        internal TextBox mtsInpT3TextBoxThickness { get { return DIYMATPitchText1; } }
        internal TextBox mtsInpT3TextBoxPitch { get { return DIYMATNameText1; } }
        internal TextBox mtsInpT3TextBoxHeight { get { return WaveH; } }
        /// <summary>
        /// The transparency and specular sliders are AxMeshColorSlider and MeshColorSpeculerSlider,
        /// and the colour rectangle below is DiyMatColor.
        /// </summary>
        internal System.Windows.Controls.Slider mtsInpT3SliderTransparency { get { return AxMeshColorSlider; } }
        internal System.Windows.Controls.Slider mtsInpT3SliderSpecular { get { return MeshColorSpeculerSlider; } }
        internal System.Windows.Shapes.Rectangle mtsMatColorProLoam { get { return DiyMatColor; } }
        /// <summary>
        /// The wire mesh height, rod thickness, grid and gauge names return WireMeshNameText,
        /// WireMeshS, WireMeshPitch and WireMeshLength, and the mesh colour is WireMeshColor.
        /// </summary>
        internal TextBox mtsInpT3TextBoxMeshHeight { get { return WireMeshNameText; } }
        internal TextBox mtsInpT3TextBoxRodThickness { get { return WireMeshS; } }
        internal TextBox mtsInpT3TextBoxGrid { get { return WireMeshPitch; } }
        internal TextBox mtsInpT3TextBoxGauge { get { return WireMeshLength; } }
        internal System.Windows.Shapes.Rectangle mtsMatColorMesh { get { return WireMeshColor; } }
        /// <summary>
        /// From here each profile takes a run of three boxes in H, V, D order: over, basis and
        /// channel thickness are Matetial_H, _V and _D.
        /// </summary>
        internal TextBox mtsInpT3TextBoxOver { get { return Matetial_H; } }
        internal TextBox mtsInpT3TextBoxBasis { get { return Matetial_V; } }
        internal TextBox mtsInpT3TextBoxChannelT { get { return Matetial_D; } }
        /// <summary>
        /// The two angle names take Material_pipeH and Material_pipeD, two boxes instead of three.
        /// </summary>
        internal TextBox mtsInpT3TextBoxAngleA { get { return Material_pipeH; } }
        internal TextBox mtsInpT3TextBoxAngleT { get { return Material_pipeD; } }
        /// <summary>
        /// Equal angle B, A and T are Matetial2_H, _V and _D, and the moulds names use the
        /// Matetial2_LC set in the same order.
        /// </summary>
        internal TextBox mtsInpT3TextBoxAAngleB { get { return Matetial2_H; } }
        internal TextBox mtsInpT3TextBoxAAngleA { get { return Matetial2_V; } }
        internal TextBox mtsInpT3TextBoxAAngleT { get { return Matetial2_D; } }
        internal TextBox mtsInpT3TextBoxMouldsA { get { return Matetial2_LC_H; } }
        internal TextBox mtsInpT3TextBoxMouldsB { get { return Matetial2_LC_V; } }
        internal TextBox mtsInpT3TextBoxMouldsT { get { return Matetial2_LC_D; } }
        internal TextBox mtsInpT3TextBoxUnequalAngleB { get { return Material2_MG_H; } }
        internal TextBox mtsInpT3TextBoxUnequalAngleA { get { return Material2_MG_V; } }
        internal TextBox mtsInpT3TextBoxUnequalT { get { return Material2_MG_D; } }
        internal TextBox mtsInpT3TextBoxTBarB { get { return Material2_L_H; } }
        internal TextBox mtsInpT3TextBoxTBarH { get { return Material2_L_V; } }
        internal TextBox mtsInpT3TextBoxTBarT { get { return Material2_L_D; } }
        internal TextBox mtsInpT3TextBoxIBeamB { get { return Material2_GS_H; } }
        internal TextBox mtsInpT3TextBoxIBeamH { get { return Material2_GS_V; } }
        internal TextBox mtsInpT3TextBoxIBeamT { get { return Material2_GS_D; } }
        #endregion
    }
}
