/*
 * Common main-window routines: layer queries and layer list upkeep, the undo stack and its
 * buttons, new object IDs, and preparing loaded objects. It also holds the measuring tools that
 * snap to vertices and commit dimension and protractor objects, the view background and overlays,
 * window placement, and writing the standard-material trees back. Routines feed each other:
 * AddMeasureObject takes an ID and the current layer before CommitModelState, and both track
 * methods go through SnapVertex with the renderer's LayerStates and IsObjectShown. ConfirmClose
 * runs StoreStandardTrees before the manager saves, and ObjectGalleryBuilder hands a manager to
 * the window before building its views.
 */
#region using ...
using App.Strings;
using Fluent;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using OpenTK;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// メインウィンドウの共通処理: the routines several pieces call (layer, undo, IDs).
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region レイヤー
        /// <summary>
        /// 現在のレイヤー: the layer selected in the layer list (new objects go there); 0 when none is selected.
        /// </summary>
        internal int GetCurrentLayer()
        {
            // A missing list, no selection or a selected item that is not a LayerListItem all give
            // layer 0.
            LayerListItem item = LayerList_List == null ? null : LayerList_List.SelectedItem as LayerListItem;
            return item == null ? 0 : item.LayerID;
        }

        /// <summary>
        /// Same result as GetCurrentLayer under another name.
        /// </summary>
        internal int GetActiveLayerNumber() { return GetCurrentLayer(); }
        #endregion

        #region 元に戻す
        /// <summary>
        /// 元に戻す状態を記録する: the scene and the selection go onto the undo stack; edited marks
        /// the drawing as changed.
        /// </summary>
        internal void StoreUndoState(bool edited)
        {
            // The push comes first so that IsUndoPossible below already sees the new entry.
            m_UndoManager.Push(m_Objects, m_SelectedObjects);
            if (edited)
            {
                m_UndoManager.Edited = true;
            }
            // SetUndoRedoButtons then assigns Edited = edited itself, so after this call Edited
            // equals the argument.
            SetUndoRedoButtons(edited);
            // The title is refreshed after the edited flag is set.
            UpdateWindowTitle(sFileName);
        }

        /// <summary>
        /// 元に戻す・やり直しボタン: enabled while the undo manager can undo or redo; edited marks
        /// the drawing as changed (a freshly opened drawing is not).
        /// </summary>
        internal void SetUndoRedoButtons(bool edited)
        {
            m_UndoManager.Edited = edited;
            btgButtonUndo.IsEnabled = m_UndoManager.IsUndoPossible();
            btgButtonRedo.IsEnabled = m_UndoManager.IsRedoPossible();
        }
        #endregion

        #region ID
        /// <summary>
        /// 新しいオブジェクト ID: never 0 (0 marks an object without an ID) and never one already in the scene.
        /// </summary>
        internal int GenerateUniqueID()
        {
            // A counter of zero or less restarts at 1, so 0 is never handed out.
            if (m_NextUniqueId <= 0)
            {
                m_NextUniqueId = 1;
            }
            // Every call scans the whole scene and moves the counter past its largest ID; counter
            // 3 with IDs 1 and 7 returns 8 and leaves 9. m_Objects must be non-null without null
            // entries.
            foreach (SceneObject obj in m_Objects)
            {
                if (obj.UniqueID >= m_NextUniqueId)
                {
                    m_NextUniqueId = obj.UniqueID + 1;
                }
            }
            return m_NextUniqueId++;
        }
        #endregion

        #region 図面ファイル
        /// <summary>
        /// 図面をバックアップ・自動保存のファイルへ書く (WriteProjectFile)。書けない時はログに残して作業を続ける。
        /// </summary>
        internal void SaveBackup(string path)
        {
            try
            {
                // Only IO and access errors are logged and swallowed; other exceptions reach the
                // caller.
                WriteProjectFile(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Logger.GetInstance().WriteException(ex);
            }
        }

        /// <summary>
        /// 読み込んだオブジェクトの後処理: 一覧に無いレイヤーのオブジェクトは現在のレイヤーへ移し、
        /// 注記の文字をこのビューのデバイスコンテキストで作り直す。
        /// </summary>
        internal void ApplyLoadedObjects(string fileName, List<SceneObject> loaded)
        {
            HashSet<int> layers = new HashSet<int>();
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem layer = o as LayerListItem;
                if (layer != null)
                {
                    layers.Add(layer.LayerID);
                }
            }
            foreach (SceneObject obj in loaded)
            {
                // With an empty layer list, layers stay as loaded; with layers {0, 1}, an object
                // on layer 5 moves to the current layer.
                if (layers.Count > 0 && !layers.Contains(obj.Layer))
                {
                    obj.Layer = GetCurrentLayer();
                }
                // Each loaded object gets this view's device context, whatever its layer.
                obj.SetHDC(deviceContext);
            }
        }

        /// <summary>ルール名 (図面の user 欄): 未設定なら ""</summary>
        internal string MmRu_GetRuleName() { return m_RuleName ?? ""; }
        /// <summary>
        /// A null name is stored as "".
        /// </summary>
        internal void MmRu_SetRuleName(string name) { m_RuleName = name ?? ""; }

        /// <summary>
        /// 一時フォルダのレイヤー画像を消す (新規・読み込みの前)
        /// </summary>
        internal void DeleteTempLayerImage()
        {
            // A missing or unset folder is a no-op.
            if (string.IsNullOrEmpty(m_TempFolderPath) || !Directory.Exists(m_TempFolderPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(m_TempFolderPath))
            {
                try
                {
                    // A file in use is left; exceptions other than IOException reach the caller.
                    File.Delete(file);
                }
                catch (IOException)
                {
                    // 使用中の画像は次の機会に消す
                }
            }
        }

        /// <summary>
        /// 起動引数を受け渡すウィンドウ: App が作ったものがあればそれ、無ければ新しく作る (文字は空)
        /// </summary>
        private static RemoteMessageWindow FindRemoteReceiver()
        {
            // The first RemoteMessageWindow among the application's windows is used; otherwise a
            // new window is created but not shown.
            foreach (Window w in Application.Current.Windows)
            {
                RemoteMessageWindow r = w as RemoteMessageWindow;
                if (r != null)
                {
                    return r;
                }
            }
            return new RemoteMessageWindow();
        }
        #endregion

        #region レイヤー一覧
        /// <summary>
        /// 新規・読み込みの後のレイヤー一覧: 空なら既定のレイヤーを作る; resetSelection なら先頭を選ぶ。
        /// レイヤーのコンボと名前の色も作り直す。
        /// </summary>
        internal void ResetLayersCollection(bool resetSelection)
        {
            if (LayerList_List.Items.Count == 0)
            {
                // The list is filled first, because selecting index 0 below needs at least one
                // item.
                InitializeLayerList();
            }
            // The first layer is selected on request, or when nothing is selected.
            if (resetSelection || LayerList_List.SelectedIndex < 0)
            {
                LayerList_List.SelectedIndex = 0;
            }
            RefreshLayerCombo();
            RefreshLayerSelection();
            UpdateLayerTextColors();
        }

        /// <summary>
        /// レイヤーのコンボをレイヤー一覧から作り直す (Tag は LayerID)
        /// </summary>
        internal void RefreshLayerCombo()
        {
            cmbLayer.Items.Clear();
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem layer = o as LayerListItem;
                if (layer != null)
                {
                    System.Windows.Controls.ComboBoxItem item = new System.Windows.Controls.ComboBoxItem();
                    item.Content = layer.LayerText;
                    // Tag holds the LayerID, so a combo selection maps back to its layer.
                    item.Tag = layer.LayerID;
                    cmbLayer.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// レイヤーの名前をクリック: そのレイヤーを選ぶ (OnLayerSelectionChanged が続きをする)
        /// </summary>
        internal void OnLayerClick(object sender, MouseButtonEventArgs e)
        {
            // sender is the list item itself; the selection change handler does the rest.
            LayerList_List.SelectedItem = sender;
            LayerList_List.ScrollIntoView(sender);
        }

        /// <summary>
        /// 色の無いレイヤーに付ける色: レイヤー色の並びの次
        /// </summary>
        internal System.Windows.Media.Brush GetLayerColorByStringColor()
        {
            // The index moves before use and wraps; with six colours and index 5 it goes to 0, so
            // the first call returns the entry after the starting index.
            layerColorIndex = (layerColorIndex + 1) % layerColors.Length;
            return layerColors[layerColorIndex];
        }

        /// <summary>
        /// レイヤー色ボタンに選択中のレイヤーの色を映す
        /// </summary>
        internal void SetLayerColorButtonColor()
        {
            LayerListItem layer = LayerList_List.SelectedItem as LayerListItem;
            // A layer without a colour leaves the button as it is.
            if (layer != null && layer.LayerColor != null)
            {
                btnLayerColor.Background = layer.LayerColor;
            }
        }
        #endregion

        #region GL デバイスコンテキスト
        [DllImport("user32.dll")]
        internal static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        #endregion

        #region 待ち
        /// <summary>アニメーションの一こまの間 (ミリ秒) 待つ</summary>
        internal void Wait(int milliseconds)
        {
            // Blocks the calling thread for the whole interval.
            System.Threading.Thread.Sleep(milliseconds);
        }
        #endregion

        #region 選択の反映
        /// <summary>
        /// 選択の状態を画面に映す: 選択リストはオブジェクトの Selected に従い (シーンから消えたものは外れ、
        /// 印の付いたものは後ろに加わる: 並びは変えない)、ワールド頂点を作り直し、マニピュレーターの操作を解く。
        /// refreshControls ならリボンとパネルも選択に合わせる。
        /// </summary>
        internal void UpdateSelectionState(bool refreshControls)
        {
            // Entries no longer marked Selected or no longer in the scene are dropped; each test
            // scans m_Objects.
            m_SelectedObjects.RemoveAll(o => !o.Selected || !m_Objects.Contains(o));
            foreach (SceneObject obj in m_Objects)
            {
                if (obj.Selected && !m_SelectedObjects.Contains(obj))
                {
                    // Newly marked objects are appended, so [B] with A marked becomes [B, A].
                    m_SelectedObjects.Add(obj);
                }
            }
            foreach (SceneObject obj in m_SelectedObjects)
            {
                // World vertices are recomputed for everything selected.
                obj.SetWorldVertex();
            }
            // Operation 0 ends any manipulator operation under way.
            m_HotButton.Operation = 0;
            if (refreshControls)
            {
                RefreshSelectionControls();
            }
        }

        /// <summary>新しく置いたオブジェクトのプロパティーを出す: それだけが選ばれた状態でパネルを合わせる</summary>
        internal void ShowObjectProperty(SceneObject obj)
        {
            // Unselected objects leave the panels as they are.
            if (obj != null && obj.Selected)
            {
                RefreshSelectionControls();
            }
        }

        /// <summary>モデルを作って置けるか: 制限モードでなく、カメラ (見るだけ) の視点でもない</summary>
        internal bool CanEditModel()
        {
            // m_Camera must be set.
            return !m_LimitMode && m_Camera.ViewingMode != ViewingMode.eViewingCamera;
        }
        #endregion

        #region カメラ
        /// <summary>
        /// 読み込んだカメラ: 位置を計算し直す。paramUpdate (一覧の縮小図を作る時) はそれだけ、
        /// そうでなければビューのカメラにする。
        /// </summary>
        internal void SetCamera(ref ViewCamera camera, bool paramUpdate)
        {
            // The position is recomputed in both cases.
            camera.Position();
            if (!paramUpdate)
            {
                InitCusorByMode(camera);
                // After InitCusorByMode the caller's variable is replaced by the view camera, so
                // the caller then holds m_Camera.
                camera = m_Camera;
            }
        }
        #endregion

        #region ワールド頂点
        /// <summary>グループのオブジェクトの、グループ全体で axis の向きに一番小さい点 (床に置く時の基準)</summary>
        internal Vector3 GetWorldVertex(SceneObject model, AxisType axis)
        {
            // It starts at the group box centre and lowers only the chosen axis to the members'
            // minimum; centre (1, 2, 3), axis Y and a member minimum Y of 0 give (1, 0, 3).
            Vector3 min = GetWorldVertex(model);
            foreach (SceneObject obj in m_Objects)
            {
                if (obj.GroupID == model.GroupID)
                {
                    Vector3 v = obj.GetWorldVertexMin();
                    if (axis == AxisType.eAxisX) min.X = Math.Min(min.X, v.X);
                    else if (axis == AxisType.eAxisY) min.Y = Math.Min(min.Y, v.Y);
                    else min.Z = Math.Min(min.Z, v.Z);
                }
            }
            return min;
        }

        /// <summary>グループ全体の箱の中心 (ワールド座標、グループでなければその部材の箱の中心): グループの部材はみな同じ点になり、一つの塊として動く</summary>
        internal Vector3 GetWorldVertex(SceneObject model)
        {
            // With GroupID > 0 the members are taken; otherwise DefaultIfEmpty leaves the model
            // alone.
            List<SceneObject> group = m_Objects.Where(o => model.GroupID > 0 && o.GroupID == model.GroupID).DefaultIfEmpty(model).ToList();
            // The centre of the union box: X ranges 0-1 and 2-4 give (0 + 4) / 2 = 2.
            return (group.Select(o => o.GetWorldVertexMin()).Aggregate(Vector3.ComponentMin) + group.Select(o => o.GetWorldVertexMax()).Aggregate(Vector3.ComponentMax)) / 2f;
        }
        #endregion

        #region 型合わせ
        /// <summary>
        /// 型合わせが効いているか: 一つだけサイズを変えていて、スナップした大きさ (SnapSize) が元の大きさと違う
        /// </summary>
        internal bool CheckMoldAdapt()
        {
            // A SnapSize of zero counts as no snap, and exactly one object must be selected.
            return m_SelectedObjects.Count == 1 && m_SelectedObjects[0].SnapSize != Vector3.Zero && m_SelectedObjects[0].SnapSize != m_SelectedObjects[0].Size;
        }
        #endregion

        #region 寸法・分度器の計測線
        /// <summary>
        /// 寸法線を置く: 計測線の始点から終点までの寸法オブジェクトを今のレイヤーに加え、元に戻すに記録する
        /// </summary>
        internal void CommitDimensionLine()
        {
            Vector3 d = axDimLine.End - axDimLine.Start;
            // Two clicks on the same point make nothing.
            if (d.Length < 0.0001f)
            {
                return;
            }
            _2xDimension dim = new _2xDimension();
            // X is turned onto the line with Y as the up reference, and Size.X is the length
            // DrawAnnotation spreads about the midpoint.
            dim.Quaternion = ModelUtility.RotationFromX(d, Vector3.UnitY);
            dim.Size = new Vector3(d.Length, 0f, 0f);
            dim.Location = (axDimLine.Start + axDimLine.End) / 2f;
            AddMeasureObject(dim);
        }

        /// <summary>
        /// 分度器を置く: 頂点 (Start) から End と Third へ開いた角を測る分度器を加える
        /// </summary>
        internal void CommitProtractorLine()
        {
            Vector3 a = axProtLine.End - axProtLine.Start, b = axProtLine.Third - axProtLine.Start;
            // Both legs must have length, or nothing is placed.
            if (a.Length < 0.0001f || b.Length < 0.0001f)
            {
                return;
            }
            _2xProtractor pro = new _2xProtractor();
            pro.Angle = axProtLine.Angle;
            pro.Quaternion = ModelUtility.RotationFromX(a, b);
            // The radius is the shorter leg; legs 0.3 and 0.5 give 0.3, which DrawAnnotation uses
            // as the arc radius.
            pro.Size = new Vector3(Math.Min(a.Length, b.Length), Math.Min(a.Length, b.Length), 0f);
            pro.Location = axProtLine.Start;
            AddMeasureObject(pro);
        }

        private void AddMeasureObject(SceneObject obj)
        {
            // ID, layer and device context are set before the object joins the scene and the state
            // is committed.
            obj.UniqueID = GenerateUniqueID();
            obj.Layer = GetCurrentLayer();
            obj.SetHDC(deviceContext);
            obj.ResetText();
            m_Objects.Add(obj);
            CommitModelState(false);
        }

        /// <summary>
        /// 計測のやり直し: 計測線を最初から; hide なら計測モードも抜けて移動モードへ
        /// </summary>
        internal void RefreshDimensionTool(bool hide)
        {
            // Both measuring lines start over, whichever tool was active.
            axDimLine.Initial();
            axProtLine.Initial();
            if (hide)
            {
                m_HotButton.Mode = ModelingMode.eModelingMove;
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 寸法の点のスナップ: pt (GL ウィンドウ座標) の近くのオブジェクトの頂点を、始点探しなら Start、
        /// 終点探しなら End にする。見つかれば計測線を出して true。
        /// </summary>
        internal bool DimObjectTrack(System.Drawing.Point pt)
        {
            Vector3 p;
            bool found = SnapVertex(pt, out p);
            if (found)
            {
                // The search mode decides which end follows the snapped vertex.
                if (axDimLine.Mode == DimSnapSearchMode.e_DimSearchStart) axDimLine.Start = p;
                else axDimLine.End = p;
            }
            // Without a snap the line hides, and Start and End keep their old values.
            axDimLine.Visible = found;
            return found;
        }

        /// <summary>
        /// 分度器の点のスナップ: 探している段階 (クリックで進む) の点が頂点に付いて動く。頂点 (Start) を探す間は
        /// 三点とも、一本目 (End) を探す間は End と Third、二本目を探す間は Third だけ。
        /// </summary>
        internal bool ProtractorTrack(System.Drawing.Point pt)
        {
            Vector3 p;
            if (!SnapVertex(pt, out p))
            {
                // Unlike DimObjectTrack, a miss leaves Visible and all points as they were.
                return false;
            }
            if (axProtLine.Mode == DimSnapSearchMode.e_DimSearchStart)
            {
                // While the vertex is sought all three points move together, so both legs have
                // zero length until the next click.
                axProtLine.Start = axProtLine.End = axProtLine.Third = p;
            }
            else if (axProtLine.Mode == DimSnapSearchMode.e_DimSearchEnd)
            {
                axProtLine.End = axProtLine.Third = p;
            }
            else
            {
                axProtLine.Third = p;
            }
            axProtLine.Visible = true;
            return true;
        }

        /// <summary>pt から 12 ピクセル以内で一番近い、表示中のオブジェクトの頂点 (寸法・分度器・コメントの選択用の箱は除く)</summary>
        private bool SnapVertex(System.Drawing.Point pt, out Vector3 found)
        {
            found = Vector3.Zero;
            bool hit = false;
            // 12 pixels scaled by the DPI, never below 12; a scale of 1.5 gives 18.
            float best = 12f * (float)Math.Max(1.0, dpiScale.X);
            int w = glControl.Width, h = glControl.Height;
            Dictionary<int, LayerListItem> layers = LayerStates();
            foreach (SceneObject obj in m_Objects)
            {
                // Hidden objects and annotations offer no vertices.
                if (!IsObjectShown(obj, layers) || obj.ModelType == ModelType.eModelTypeDimension || obj.ModelType == ModelType.eModelTypeProtractor || obj.ModelType == ModelType.eModelTypeComment)
                {
                    continue;
                }
                for (int i = 0; i < obj.VertexCount; i++)
                {
                    Vector3 v = obj.WorldVertex(i);
                    Vector2 s;
                    // Vertices that do not map to the screen are skipped.
                    if (m_Camera.WorldToScreen(v, w, h, out s))
                    {
                        // s.Y is flipped with h - s.Y to compare with pt, which counts from the
                        // bottom; h 600 and s.Y 100 give 500.
                        float d = (float)Math.Sqrt((s.X - pt.X) * (s.X - pt.X) + (h - s.Y - pt.Y) * (h - s.Y - pt.Y));
                        // A strict less keeps the first of equally near vertices.
                        if (d < best)
                        {
                            best = d;
                            found = v;
                            hit = true;
                        }
                    }
                }
            }
            return hit;
        }
        #endregion

        #region ビューに重ねるもの
        /// <summary>
        /// 背景を描く (シーンの前、RenderTo の Clear の後): 設定の背景の種類のグラデーション
        /// </summary>
        internal void DrawViewBackground(int width, int height)
        {
            graphicsResources.Background.Draw(width, height, m_Settings.SceneBackgroundMode);
            // Clearing depth after the background keeps it from hiding any part of the scene.
            GL.Clear(ClearBufferMask.DepthBufferBit);
        }

        /// <summary>
        /// 計測線、操作アイコン、ロゴを重ねる (画面への描画の最後、SwapBuffers の前)
        /// </summary>
        internal void DrawViewOverlays(int width, int height, ViewCamera camera)
        {
            // The overlays use the camera's non-page projection, with the aspect of width /
            // height.
            graphicsResources.Draw(width, height, camera.ProjectionMatrix((float)width / height), camera.ViewMatrix());
        }

        /// <summary>
        /// 設定をシーンに映す (GL の準備の後): 効果音のアイコン、フィギュアモード、背景、吹き出し、スタンプメニュー
        /// </summary>
        internal void ApplySceneSettings()
        {
            // Needs settings, the sound, the balloon and the stamp menu all created, hence after
            // GL preparation.
            axControlIcon.Figure = m_FigureState;
            axControlIcon.IsSoundEnable = m_Settings.EffectSound;
            graphicsResources.SetTexture(deviceContext, m_Settings.SceneBackgroundMode);
            m_Sound.IsMute = !m_Settings.EffectSound;
            m_Balloon.IsHide = !m_Settings.Balloon;
            m_DrawFader.IsEnabled = m_Settings.StumpMenu;
        }
        #endregion

        #region ファイル
        /// <summary>
        /// 写真を材料フォルダへ写す先: 同じ名前のファイルがあれば "名前 (2).拡張子" のように空いている名前にする
        /// </summary>
        internal static void CheckCopyFilePath(ref string path)
        {
            // Numbers count from 2 on the original name; with "a.jpg" and "a (2).jpg" taken, the
            // path becomes "a (3).jpg".
            string dir = Path.GetDirectoryName(path), name = Path.GetFileNameWithoutExtension(path), ext = Path.GetExtension(path);
            for (int n = 2; File.Exists(path); n++)
            {
                path = Path.Combine(dir, name + " (" + n + ")" + ext);
            }
        }
        #endregion

        #region 木取り図
        /// <summary>
        /// 寸法あわせのプリセット: 定尺 (FillSizePresetMenu の前半) も区切りの後の長さ (mm) も材料の長さにする
        /// </summary>
        private void OnSizePresetClick(object sender, RoutedEventArgs e)
        {
            CutBaseControl cutBase = m_pressedCutPart as CutBaseControl;
            // The preset's position in menuCuttingList is the index passed on.
            int index = menuCuttingList.Items.IndexOf(sender);
            if (cutBase == null || index < 0)
            {
                return;
            }
            // Each preset contributes its Size.Z as a length.
            List<float> presets = m_StandardManager.ListSizePreset.Select(p => p.Size.Z).ToList();
            cutBase.Size = CutLayout.PresetSize(cutBase.Size, presets, GetDistinctThicknesses(), index);
            cutBase.LayoutRemake();
            // The totals list is rebuilt after the layout is redone.
            cutSheetCad.RefreshAggregateList(m_Objects);
        }
        #endregion

        #region 元に戻す
        /// <summary>
        /// 開いた図面から履歴をやり直す: 読み込んだシーンだけを持ち、未編集にする。
        /// 履歴の下見 (一時のリストへの読み込み) は図面の履歴に触れない。
        /// </summary>
        internal void RefreshUndoList(List<SceneObject> loaded)
        {
            // A reference test: only the scene list itself resets the history.
            if (loaded != m_Objects)
            {
                return;
            }
            m_UndoManager.Clear();
            // One entry with an empty selection, marked unedited.
            m_UndoManager.Push(loaded, new List<SceneObject>());
            SetUndoRedoButtons(false);
        }
        #endregion

        #region 選択の寸法
        /// <summary>
        /// 動かした選択の最大・最小 (ワールド頂点) を計算し直す
        /// </summary>
        internal void SetMaxMinDim()
        {
            foreach (SceneObject obj in m_SelectedObjects)
            {
                obj.SetWorldVertex();
            }
        }
        #endregion

        #region ウィンドウ
        /// <summary>
        /// 画面の倍率に合わせた配置: 保存された位置と大きさを、倍率で割った画面 (仮想スクリーン) の中に収める
        /// </summary>
        internal void ApplyDpiLayout()
        {
            System.Drawing.Rectangle screen = System.Windows.Forms.SystemInformation.VirtualScreen;
            // The virtual screen is in device pixels; dividing by the DPI gives window units, so
            // 3840 at 1.5 is 2560.
            double left = screen.Left / dpiScale.X, top = screen.Top / dpiScale.Y;
            double width = screen.Width / dpiScale.X, height = screen.Height / dpiScale.Y;
            // Shrinking first keeps the clamping range below from going negative; left 0, width
            // 2560, Width 800 and Left 2000 give Left 1760.
            Width = Math.Min(Width, width);
            Height = Math.Min(Height, height);
            Left = Math.Max(left, Math.Min(Left, left + width - Width));
            Top = Math.Max(top, Math.Min(Top, top + height - Height));
        }

        /// <summary>
        /// 規格材のツリー (種類 → サイズ)、DIY 材料の一覧の組み込み表より後ろ (ユーザーの材料)、
        /// ポリゴン一覧 (グループ名がジャンル名) をマネージャーの一覧へ書き戻す (保存の前に)。
        /// サイズを持たない種類はファイルに残らない
        /// </summary>
        private void StoreStandardTrees()
        {
            // Trees and lists pair by index, so both arrays must keep the same order.
            System.Windows.Controls.TreeView[] trees = { treeViewLumberMaterial, treeViewPineBoardMaterial, treeViewPlywoodMaterial, treeViewCylinderMaterial, treeViewRoundBoardMaterial };
            List<_2xStandard>[] lists = { m_StandardManager.ListLumber, m_StandardManager.ListPineBoard, m_StandardManager.ListPlywood, m_StandardManager.ListCylinder, m_StandardManager.ListRoundBoard };
            for (int i = 0; i < trees.Length; i++)
            {
                lists[i].Clear();
                // Kind nodes hold size nodes; each size's Property is kept, so a kind without
                // sizes adds nothing.
                lists[i].AddRange(trees[i].Items.OfType<StandardTreeViewItem>().SelectMany(kind => kind.Items.OfType<StandardTreeViewItem>()).Select(size => size.Property));
            }
            List<DiyMaterialInfo> table = new List<DiyMaterialInfo>();
            DiyMaterialTable.SetMaterialTable(ref table);
            m_StandardManager.ListDiyMaterial.Clear();
            // The built-in rows come first in diyMaterialList, so skipping the table's count
            // leaves the user's materials.
            m_StandardManager.ListDiyMaterial.AddRange(diyMaterialList.Skip(table.Count));
            m_StandardManager.ListOtherObject.Clear();
            foreach (System.Windows.Controls.Expander group in m_MaterialExpanderWrap.Children.OfType<System.Windows.Controls.Expander>())
            {
                foreach (ModelListItem_Polygon item in ((System.Windows.Controls.WrapPanel)group.Content).Children.OfType<ModelListItem_Polygon>().Where(i => i.Property != null))
                {
                    // Each item's genre is overwritten with its expander's title.
                    item.Property.GenreName = ((EditableTitleGrid)group.Header).Title;
                    m_StandardManager.ListOtherObject.Add(item.Property);
                }
            }
        }

        /// <summary>
        /// 閉じる前の二つ目の確認: 規格材を編集していれば保存するか聞く。キャンセルなら false
        /// </summary>
        internal bool ConfirmClose()
        {
            // Without edits to the standard materials no question is asked.
            if (!stageChange)
            {
                return true;
            }
            MessageBoxResult result = MessageBox.Show(Properties.Resources.mainMenuWoodConvEditStdbuttonStandardSave, Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (result == MessageBoxResult.Cancel)
            {
                return false;
            }
            if (result == MessageBoxResult.Yes)
            {
                // The trees are written back before the file is saved; No closes without saving
                // and leaves the flag set.
                StoreStandardTrees();
                m_StandardManager.SaveFile();
                stageChange = false;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// 規格材のギャラリー (ツリー) を渡されたマネージャーの規格材で作る
    /// </summary>
    internal static class ObjectGalleryBuilder
    {
        internal static void Build(MainWindow window, _2xStandardManager manager)
        {
            // The manager is assigned before InitializeStandardViews runs.
            window.m_StandardManager = manager;
            window.InitializeStandardViews();
        }
    }
}
