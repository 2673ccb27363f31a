/*
 * Handles the main window's events for the layer list, viewports, screen capture, PDF export and
 * dimension text. Dragging a layer moves an insertion marker inside LayerList_List, and the drop
 * puts the layer at the marker's index. The list holds LayerListItem entries alongside other
 * items, so each loop casts and skips anything that is not a layer. Layers and objects share state
 * through Structure3d, m_ArrSelectObject and each layer's LayerID, which SceneObject.Layer refers
 * to. Changes to the model usually end with DrawView to redraw, and with MarkFileModified or
 * CommitModelState to record the change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using Fluent;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Forms;
using App.Strings;
using ToggleButton = Fluent.ToggleButton;


namespace caDiy3D
{
    /// <summary>
    /// メインウインドウクラス
    /// イベントハンドラ部分
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// レイヤーエリアドラッグ操作処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragLayerContinue(object sender, System.Windows.QueryContinueDragEventArgs e)
        {
            // Runs only while a drag image exists; without one there is nothing to position and no
            // insertion point to compute.
            if (dragImage == null)
            {
                return;
            }

            // カーソル位置を取得(スクリーン座標)
            System.Drawing.Point mainPoint = System.Windows.Forms.Cursor.Position;

            // スクリーン座標→ウィンドウ座標に変換
            System.Windows.Point pos = new System.Windows.Point(mainPoint.X, mainPoint.Y);
            // The cursor position is in device pixels; TransformFromDevice turns it into
            // device-independent units so it can be compared with WPF layout coordinates.
            PresentationSource formSource = PresentationSource.FromVisual(this);
            pos = formSource.CompositionTarget.TransformFromDevice.Transform(pos);

            // グラフィックエリアの左上のウィンドウ座標を取得
            System.Windows.Point graphicTopLeft = PointFromScreen(LayerList_List.PointToScreen(new System.Windows.Point(0, 0)));
            // PointFromScreen gives a point relative to the window, so the window's screen
            // position is added to put the list's top-left in the same screen-based units as pos.
            // When the window is maximized, the monitor's bounds are added instead, divided by
            // hsXY to go from device pixels to device-independent units.
            if (WindowState != System.Windows.WindowState.Maximized)
            {
                graphicTopLeft.X += this.Left;
                graphicTopLeft.Y += this.Top;
            }
            else
            {
                // The offset comes from the monitor that holds this window, whose Bounds need not
                // start at zero.
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(this);
                System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromHandle(helper.Handle);
                graphicTopLeft.X += screen.Bounds.X / hsXY.X;
                graphicTopLeft.Y += screen.Bounds.Y / hsXY.X;
            }

            // ドラッグイメージの位置をカーソルの位置と同じにする
            dragImage.LeftOffset = pos.X - graphicTopLeft.X;
            dragImage.TopOffset = pos.Y - graphicTopLeft.Y;

            // y is the cursor's height inside the list, measured from the list's top-left; it is
            // also stored in dragImagePointY.
            double y = dragImage.TopOffset;
            dragImagePointY = y;
            // A value of -1 means no insertion point was found, and then the marker stays where it
            // was.
            int insertIndex = -1;
            // Each item's box is split at half its height: a cursor in the upper half inserts
            // before the item, and one in the lower half inserts after it. Example: for an item at
            // Y 40 with height 20, y 45 gives index i and y 55 gives i+1. A y that falls exactly
            // on an edge or on the midpoint matches neither test.
            for (int i = 0; i < LayerList_List.Items.Count; i++)
            {
                LayerListItem item = LayerList_List.Items[i] as LayerListItem;

                // LayerListItemからListBoxItemを取得
                ListBoxItem listBoxItem = LayerList_List.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                // Skips entries that are not layers, and items whose container has not been
                // generated.
                if (listBoxItem != null && item != null)
                {
                    // ListBoxItemのレイアウト系の値を取得
                    System.Windows.Point itemPos = LayerList_List.PointFromScreen(listBoxItem.PointToScreen(new System.Windows.Point(0, 0)));
                    if (itemPos.Y < y && itemPos.Y + listBoxItem.ActualHeight / 2 > y)
                    {
                        // itemの前に挿入する
                        insertIndex = i;
                    }
                    else if (itemPos.Y + listBoxItem.ActualHeight / 2 < y && itemPos.Y + listBoxItem.ActualHeight > y)
                    {
                        // itemの後に挿入する
                        insertIndex = i + 1;
                    }
                    // The first matching item wins, and later items are not examined.
                    if (insertIndex >= 0)
                    {
                        // 挿入場所が確定
                        break;
                    }
                }
            }

            // 挿入場所が確定したら挿入位置の目印を移動
            if (insertIndex >= 0)
            {
                // The marker is removed before it is re-inserted, so the list holds a single
                // marker. An index equal to or past the end of the list appends it.
                LayerList_List.Items.Remove(dragInsertMarker);
                if (insertIndex < LayerList_List.Items.Count)
                {
                    LayerList_List.Items.Insert(insertIndex, dragInsertMarker);
                }
                else
                {
                    LayerList_List.Items.Add(dragInsertMarker);
                }

                // The ListBox's first visual child is expected to be a Border that wraps the
                // ScrollViewer; if it is not a Border, no auto-scroll happens.
                Border border = VisualTreeHelper.GetChild(LayerList_List, 0) as Border;
                if (border != null)
                {
                    ScrollViewer scrollViewer = border.Child as ScrollViewer;

                    // Auto-scroll: while the cursor is within 10 units of the list's top, the view
                    // scrolls up by 1. Within 30 units of the bottom it scrolls down by 1. This
                    // happens once per QueryContinueDrag call, so holding the cursor there keeps
                    // scrolling.
                    double maxmarginY = 10;
                    double scrollY = 1;
                    if (dragImage.TopOffset < maxmarginY)
                    {
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - scrollY);
                    }
                    else if (dragImage.TopOffset > (LayerList_List.ActualHeight - 30))
                    {
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollY);
                    }

                }
            }

        }

        /// <summary>
        /// レイヤーエリアドロップ処理
        /// </summary>
        private void DropLayerItem(object sender, System.Windows.DragEventArgs e)
        {
            // The drag data carries the ListBoxItem container, and its Content is the layer being
            // moved. Any other data ends the drop without changes.
            ListBoxItem listBoxItem = e.Data.GetData(typeof(ListBoxItem)) as ListBoxItem;
            if (listBoxItem == null)
            {
                return;
            }

            int markerIndex = -1;
            LayerListItem layer = listBoxItem.Content as LayerListItem;
            int layerIndex = LayerList_List.Items.IndexOf(layer);

            // The marker is found by its Rectangle type; the loop keeps the last Rectangle it
            // finds.
            for (int i = 0; i < LayerList_List.Items.Count; i++)
            {
                if (LayerList_List.Items[i] as System.Windows.Shapes.Rectangle != null)
                {
                    markerIndex = i;
                }
            }

            // No marker means the drag never reached an insertion point, so nothing moves.
            if (markerIndex < 0)
            {
                return;
            }

            // Removing the layer shifts every later item up by one, so a marker below the layer's
            // old place ends up one index lower. Example: layer at 1 and marker at 4; after
            // removal the marker is at 3, the layer is inserted at 3, and the marker moves to 4.
            LayerList_List.Items.Remove(layer);
            if (layerIndex < markerIndex)
            {
                markerIndex--;
            }
            LayerList_List.Items.Insert(markerIndex, layer);
            // The moved layer becomes the selection, and Remake_LayerLabel runs after the reorder.
            LayerList_List.SelectedIndex = markerIndex;
            Remake_LayerLabel();
            MarkFileModified();
        }

        /// <summary>
        /// レイヤーエリアドラッグオーバー
        /// </summary>
        private void DragOverLayerList(object sender, System.Windows.DragEventArgs e)
        {
            // Only data offered as a LayerListItem gets the Move effect; other data keeps whatever
            // effect the event arrived with.
            if (e.Data.GetDataPresent(typeof(LayerListItem)))
            {
                e.Effects = System.Windows.DragDropEffects.Move;
            }
        }

        /// <summary>
        /// 現在の作業モードを取得する
        /// </summary>
        private DrawingOperationMode GetOperationMode()
        {
            // Maps the mode selector's index to a mode. Index 0, and any index outside 0 to 2 such
            // as -1 when nothing is selected, gives DrawMode.
            switch (rdoColorMode.SelectedIndex)
            {
                case 0:
                    /// 基準面モード
                    return DrawingOperationMode.DrawMode;
                case 1:
                    /// ウォークスルーモード
                    return DrawingOperationMode.WalkthroughMode;
                case 2:
                    /// 実寸印刷モード
                    return DrawingOperationMode.RealPrintMode;
            }
            return DrawingOperationMode.DrawMode;
        }

        private void UpdateLayerContextMenu(object sender, ContextMenuEventArgs e)
        {
            // Nothing is updated when no layer is selected or when the selection is not a layer.
            LayerListItem selectedItem = LayerList_List.SelectedItem as LayerListItem;
            if ( selectedItem == null )
            {
                return;
            }

            // Copy is offered only for a layer without a viewport, and paste only for one that has
            // a viewport, so exactly one of the two is enabled.
            if (selectedItem.Camera == null)
            {
                LayerListContextMenu_CopyViewPort.IsEnabled = true;
                LayerListContextMenu_PasteViewPort.IsEnabled = false;
            }
            else
            {
                LayerListContextMenu_CopyViewPort.IsEnabled = false;
                LayerListContextMenu_PasteViewPort.IsEnabled = true;
            }

            // Each time the menu opens, the color-mode check is set to match
            // m_Sketch.LayerColorMode.
            LayerListContextMenu_ColorLayerMode.IsChecked = m_Sketch.LayerColorMode;

            /// 現在の作業モードを取得しレイヤーコンテクストメニューを切り替える
            this.UpdateLayerButtons(this.GetOperationMode());
        }

        /// <summary>
        /// ビューポートをレイヤーに登録するメニュー押下処理
        /// </summary>
        private void AddCameraToLayer(object sender, RoutedEventArgs e)
        {
            LayerListItem selectedItem = LayerList_List.SelectedItem as LayerListItem;
            if ( selectedItem == null )
            {
                return;
            }

            // The new camera is built from the current sketch state. In real-print-frame mode it
            // also takes the paper size in millimetres, the orientation index and the ratio index.
            ViewCamera camera = new ViewCamera(m_Sketch);
            if (camera.RealPrintFrameMode == true)
            {
                camera.SetRealSize(pictSizeMm, DrawPaperDirection.SelectedIndex, DrawPaperRatio.SelectedIndex);
            }

            /// 音出し
            mySound.Play(SoundType.SoundTypeCamera);

            /// ビューポートのコピー
            selectedItem.Camera = camera;

            /// フレームとカメラ位置の表示
            selectedItem.SetVisibleLayer(LayerList_List);
            this.SetCameraButtonState(false);

            // Once any layer holds a viewport, the four viewport ribbon buttons become usable.
            Ribbon_ViewPort1.IsEnabled = true;
            Ribbon_ViewPort2.IsEnabled = true;
            Ribbon_ViewPort3.IsEnabled = true;
            Ribbon_ViewPort4.IsEnabled = true;

            MarkFileModified();
        }

        /// <summary>
        /// ビューポートをレイヤーから削除するメニュー押下処理
        /// </summary>
        private void RemoveCameraFromLayer(object sender, RoutedEventArgs e)
        {
            LayerListItem selectedItem = LayerList_List.SelectedItem as LayerListItem;
            if ( selectedItem == null )
            {
                return;
            }

            /// 音出し
            mySound.Play(SoundType.SoundTypeDelete);

            /// ビューポートの削除
            selectedItem.Camera = null;
            this.SetCameraButtonState(true);

            /// ビューポートを一つでも持っているか
            bool copyPast = false;
            // The layer just cleared may have been the last one with a viewport, so every layer is
            // scanned. The buttons stay enabled if any other layer still has one.
            foreach( var obj in LayerList_List.Items )
            {
                LayerListItem item = obj as LayerListItem;
                if (item == null)
                {
                    continue;
                }

                if (item.Camera != null)
                {
                    copyPast = true;
                    break;
                }
            }
            /// ビューポートを一つでも持っているとき有効
            Ribbon_ViewPort1.IsEnabled = copyPast;
            Ribbon_ViewPort2.IsEnabled = copyPast;
            Ribbon_ViewPort3.IsEnabled = copyPast;
            Ribbon_ViewPort4.IsEnabled = copyPast;

            MarkFileModified();
        }

        /// <summary>
        /// 全レイヤーを表示するメニュー押下処理
        /// </summary>
        private void ShowAllLayers(object sender, RoutedEventArgs e)
        {
            // Entries in the list that are not layers are skipped.
            foreach (var obj in LayerList_List.Items)
            {
                LayerListItem item = obj as LayerListItem;
                if (item == null)
                {
                    continue;
                }
                item.IsLayerVisible = true;
            }

            // Editing controls follow the selected layer's lock state; with no layer selected,
            // unlocked is true.
            bool unlocked = !((LayerList_List.SelectedItem as LayerListItem)?.IsLocked ?? false);
            LayerListContextMenu_Lock.IsEnabled = unlocked;
            Button_LayerMinus.IsEnabled = unlocked;
            Button_LayerPlus.IsEnabled = unlocked;
            SetHistoryItemsEnabled(unlocked);

            Ribbon_MoveToLayer.IsEnabled = unlocked;
            Ribbon_CopyToLayer.IsEnabled = unlocked;
            Ribbon_MoveObjectAlign.IsEnabled = unlocked;
            Ribbon_MoveObjectYRotPlus.IsEnabled = unlocked;
            Ribbon_MoveObjectYRotMinus.IsEnabled = unlocked;

            DrawView(RenderMode.RENDER_SCREEN, Structure3d, m_Sketch, false);
            MarkFileModified();
        }

        /// <summary>
        /// 全レイヤーを非表示にするメニュー押下処理
        /// </summary>
        private void HideAllLayers(object sender, RoutedEventArgs e)
        {
            // The selection is dropped first, so no object stays selected once every layer is
            // hidden.
            foreach (var item in m_ArrSelectObject)
            {
                item.Selected = false;
            }
            m_ArrSelectObject.Clear();

            foreach (var obj in LayerList_List.Items)
            {
                LayerListItem item = obj as LayerListItem;
                if (item == null)
                {
                    continue;
                }
                item.IsLayerVisible = false;
            }

            // With every layer hidden, the layer-editing and move/copy controls are disabled and
            // the move/copy toggles are unchecked.
            LayerListContextMenu_Lock.IsEnabled = false;
            Button_LayerMinus.IsEnabled = false;
            Button_LayerPlus.IsEnabled = false;
            SetHistoryItemsEnabled(false);

            Ribbon_MoveToLayer.IsEnabled = false;
            Ribbon_CopyToLayer.IsEnabled = false;
            Ribbon_MoveObjectAlign.IsEnabled = false;
            Ribbon_MoveObjectYRotPlus.IsEnabled = false;
            Ribbon_MoveObjectYRotMinus.IsEnabled = false;

            Ribbon_MoveToLayer.IsChecked = false;
            Ribbon_CopyToLayer.IsChecked = false;

            DrawView(RenderMode.RENDER_SCREEN, Structure3d, m_Sketch, false);
            MarkFileModified();
        }

        private void MoveLayerUp(object sender, RoutedEventArgs e)
        {
            MoveSelectedLayer(LayerList_List.SelectedIndex);
        }

        private void MoveLayerDown(object sender, RoutedEventArgs e)
        {
            MoveSelectedLayer(LayerList_List.SelectedIndex + 1);
        }

        private void RelayLayerCommand(object sender, RoutedEventArgs e)
        {
            LayerCommandClick(sender, e);
        }

        /// <summary>
        /// レイヤーを複製した時の処理
        /// </summary>
        private void DuplicateLayer(object sender, RoutedEventArgs e)
        {
            // Objects are collected before any layer is created, so a layer with no objects
            // produces no copy and no new layer.
            LayerListItem currentLayer = LayerList_List.SelectedItem as LayerListItem;

            List<SceneObject> newObjects = new List<SceneObject>();

            foreach (var item in Structure3d)
            {
                if (currentLayer.LayerID == item.Layer)
                {
                    SceneObject clone = null;
                    // Each clone gets a new UniqueID, so clones and their sources carry different
                    // IDs.
                    item.Clone(ref clone);
                    clone.UniqueID = NextSequenceNumber();
                    newObjects.Add(clone);
                }
            }

            if (newObjects.Count == 0)
            {
                return;
            }

            // The new layer is created and selected first; its ID is then stamped on every clone.
            int layerId = CreateLayerCopy(currentLayer);

            foreach (var item in newObjects)
            {
                item.Layer = layerId;
            }

            /// Select解除
            m_ArrSelectObject.Clear();
            // The previous selection is cleared on every object so that only the clones end up
            // selected.
            foreach (var item in Structure3d)
            {
                item.Selected = false;
            }

            foreach (var item in newObjects)
            {
                item.Selected = true;
                Structure3d.Add(item);

                // A clone is made visible even when its source object was hidden.
                if (item.Hide == true)
                {
                    item.Hide = false;
                }

                m_ArrSelectObject.Add(item);
                CreateDimension(item);
            }

            Structure3dManager.RefreshAggregateList(Structure3d);
            SetModeButtonColors(true);

            // A group ID above 0 marks a group. The first new group ID is the highest group ID in
            // Structure3d plus 1; this scan already includes the clones with their copied IDs.
            int maxGroupId = 0;
            foreach (var item in Structure3d)
            {
                if (item.GroupID <= 0)
                {
                    continue;
                }
                if (maxGroupId < item.GroupID)
                {
                    maxGroupId = item.GroupID;
                }
            }

            maxGroupId++;

            /// 複製したオブジェクトがグループ化されたオブジェクトだった場合
            /// ID番号をつけなおす
            /// 
            List<int> exchangeGroupID_OldID = new List<int>();
            // Builds an old-to-new table with one entry per distinct group ID among the clones, so
            // clones from the same group stay together in one new group. Example: existing groups
            // 3 and 5, and clones carrying 3, 3 and 5. The highest ID is 5, so 3 maps to 6 and 5
            // maps to 7.
            List<int> exchangeGroupID_NewID = new List<int>();
            foreach (var item in newObjects)
            {
                bool existID = false;
                if (item.GroupID > 0)
                {
                    foreach (int oldID in exchangeGroupID_OldID)
                    {
                        if (oldID == item.GroupID)
                        {
                            existID = true;
                        }
                    }
                    if (existID == false)
                    {
                        exchangeGroupID_OldID.Add(item.GroupID);
                        exchangeGroupID_NewID.Add(maxGroupId);
                        maxGroupId++;
                    }
                }
            }
            /// 変換表に従いIDを付け替える
            for (int i = 0; i < exchangeGroupID_OldID.Count; i++)
            {
                // Each table entry rewrites the matching group IDs on the clones. Every new ID is
                // above every old one, so a rewritten ID cannot match a later old ID.
                foreach (var item in newObjects)
                {
                    if (item.GroupID == exchangeGroupID_OldID[i])
                    {
                        item.GroupID = exchangeGroupID_NewID[i];
                    }
                }
            }

            // Switches to move mode with the clones still selected, so the next drag acts on them.
            m_Modeling.Mode = ModelingMode.eModelingMove;
            Ribbon_MoveObject.IsChecked = true;
            DrawView(RenderMode.RENDER_SCREEN, Structure3d, m_Sketch, false);

            // Pending balloons are cleared and the model state is committed before the copy
            // balloon plays.
            m_ArrBalloon.Clear();
            CommitModelState(false);
            Ribbon_CopyToLayerALL.IsEnabled = false;

            PlayBalloonAnimation(BalloonType.typeCopy, default(OpenTK.Vector3), "");
        }

        /// <summary>
        /// レイヤーが選択可能かを返す
        /// 指定されたレイヤーがロックされていた場合は選択できない
        /// 指定されたレイヤーが非表示の場合も選択できない
        /// </summary>
        private bool CanSelectLayer(LayerListItem a_layer)
        {
            // Besides the lock and visibility checks, the layer must own at least one object in
            // Structure3d; a null layer gives false.
            if (a_layer != null)
            {
                if (a_layer.IsLocked)
                {
                    return false;
                }

                if (a_layer.IsLayerVisible == false)
                {
                    return false;
                }

                foreach (var item in Structure3d)
                {
                    if (a_layer.LayerID == item.Layer)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// レイヤーを作成する
        /// </summary>
        /// <param name="currentLayer">複製元のレイヤー(名前の作成に使用される。)</param>
        /// <returns>新しく作成されたレイヤーのID</returns>
        private int CreateLayerCopy(LayerListItem currentLayer)
        {
            // The new ID is one more than the highest existing layer ID, or 0 when the list holds
            // no layers.
            int maxLayerID = 0;
            foreach (var item in LayerList_List.Items)
            {
                LayerListItem layer = item as LayerListItem;
                if (layer == null)
                {
                    continue;
                }
                if (layer.LayerID >= maxLayerID)
                {
                    maxLayerID = layer.LayerID + 1;
                }
            }

            /// 作業用のLayerを準備し(リストの最終位置に入れる)
            /// 名前が重複する場合は連番を付ける。
            string suffix = Properties.Resources.MainWindowStandardConstCopySuffix;
            // The name is built from the source layer's name, the copy suffix, and a number
            // between two StringTable pieces. The number is always the candidate ID plus 1.
            // Example: layers 0 to 2 give ID 3 and number 4.
            List<string> nameParts = new List<string> { currentLayer.LayerText, suffix, StringTable.cyk(), ( maxLayerID + 1 ).ToString(), StringTable.cyl() };
            string dummyMenuText = string.Join( "", nameParts );

            {
                // On a name clash, the ID and the number both go up by one and the whole list is
                // checked again. Example: if the name with number 4 is taken, the ID becomes 4 and
                // the number 5.
                while ( true )
                {
                    bool isOK = true;
                    foreach (var item in LayerList_List.Items)
                    {
                        LayerListItem layer = item as LayerListItem;
                        if (layer == null)
                        {
                            continue;
                        }

                        if ( layer.LayerText == dummyMenuText )
                        {
                            /// 同じメニュー名がすでに作られていた場合
                            maxLayerID++;
                            nameParts = new List<string> { currentLayer.LayerText, suffix, StringTable.cyk(), (maxLayerID + 1).ToString(), StringTable.cyl() };
                            dummyMenuText = string.Join( "", nameParts );

                            /// 作り直しが必要
                            isOK = false;
                            break;
                        }
                    }
                    if ( isOK )
                    {
                        break;
                    }
                }

                // The new layer gets the next brush, the chosen ID and name, and the window's
                // layer event handlers. It is then added at the end of the list, selected and
                // scrolled into view.
                LayerListItem newLayerItem = new LayerListItem();
                newLayerItem.LayerColor = NextBrush();
                newLayerItem.LayerID = maxLayerID;
                newLayerItem.LayerText = dummyMenuText;

                newLayerItem.CheckedChanged += OnLayerCheckedChanged;
                newLayerItem.LockedChanged += OnLayerLockedChanged;
                newLayerItem.ViewClick += new EventHandler<EventArgs>(OnLayerViewClick);
                newLayerItem.NameChanging += new EventHandler<EventLayerTextArgs>(ValidateLayerName);
                newLayerItem.NameChanged += new EventHandler<EventArgs>(OnLayerNameChanged);
                newLayerItem.LayerClick += new EventHandler<MouseButtonEventArgs>(LayerListItem_LayerClick);

                newLayerItem.ColorSelectionChanged += OnLineColorGallerySelectionChanged;
                newLayerItem.ColorGallaryClick += new EventHandler<RoutedEventArgs>(OnLayerFolderColorClick);
                newLayerItem.DropDownOpened += new EventHandler<EventArgs>(OnLayerItemChanged);

                LayerList_List.Items.Add(newLayerItem);

                LayerList_List.SelectedItem = newLayerItem;
                LayerList_List.ScrollIntoView(LayerList_List.SelectedItem);
                Remake_LayerLabel();
                this.UpdateLayerButtons(this.GetOperationMode());
                MarkFileModified();
            }
            // The returned ID is the one given to the new layer after any renaming steps.
            return maxLayerID;
        }

        private void ToggleButtonChecked(object sender, RoutedEventArgs e)
        {
            // Flips the ribbon's color-mode toggle before passing control to ToggleLayerColorMode,
            // so the ribbon button stays in step with this command.
            var control = (ToggleButton)Ribbon_LayerColorMode;
            control.IsChecked = !control.IsChecked;
            ToggleLayerColorMode(sender, e);
        }

        /// <summary>
        /// オブジェクトを持つレイヤーは濃い色、持たないレイヤーは薄い色で
        /// レイヤー名を表示する。
        /// </summary>
        private void UpdateLayerTextColors()
        {
            // Each layer is checked against the objects, stopping at the first object on that
            // layer. Layers that own objects get #333333 text and empty layers get #888888.
            foreach (var item in LayerList_List.Items)
            {
                LayerListItem layer = item as LayerListItem;
                if (layer == null)
                {
                    continue;
                }

                bool isCouldDraw = false;
                foreach ( SceneObject obj in Structure3d)
                {
                    if (layer.LayerID == obj.Layer)
                    {
                        isCouldDraw = true;
                        break;
                    }
                }
                if (isCouldDraw)
                {
                    layer.TextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0x33, 0x33, 0x33));
                }
                else
                {
                    layer.TextBlock.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0x88, 0x88, 0x88));
                }
            }
        }

        /// <summary>
        /// 画面キャプチャモードの切り替え
        /// </summary>
        private void ToggleCaptureMode(object sender, RoutedEventArgs e)
        {
            ToggleButton control = (ToggleButton)Ribbon_Tgl_Capture;
            // 取り込む範囲はビューのドラッグで囲む (AreaSelect の間、CanvasMouseDown/Move は選ばずに四角だけを作る)
            AreaSelect.IsChecked = control.IsChecked == true;
            // While capturing, clipboard copy and preview are disabled. The disable reasons on the
            // register tab, the print tab and layout print are cleared, and m_strCheckLicensing
            // holds the capture status text. Turning capture off restores all of these.
            if (control.IsChecked == true)
            {
                m_strCheckLicensing = Properties.Resources.mainmenurbnButtonCaptureStatusBar;
                Button_CopyToClipBoard.IsEnabled = false;
                Print_Preview.IsEnabled = false;
                Tab_Regist.DisableReason = "";
                Tab_Print.DisableReason = "";
                Button_LayoutPrint.DisableReason = "";
                Ribbon_MoveToLayer.IsChecked = false;
                Ribbon_CopyToLayer.IsChecked = false;

                print(StringTable.cyj());
                DrawView(RenderMode.RENDER_SCREEN, Structure3d, m_Sketch, false);
            }
            else
            {
                m_strCheckLicensing = "";
                Button_CopyToClipBoard.IsEnabled = true;
                Print_Preview.IsEnabled = true;
                Tab_Regist.DisableReason = Properties.Resources.mainmenuTtipDisableLicense;
                Tab_Print.DisableReason = Properties.Resources.mainmenuTtipDisableLicense;
                Button_LayoutPrint.DisableReason = Properties.Resources.mainmenuTtipDisableLicense;

                print("");
            }
        }

        /// <summary>
        /// クリップボードにコピー
        /// </summary>
        /// <param name="rect">取り込みサイズ</param>
        private void CaptureScreenRegion(System.Drawing.Rectangle rect)
        {
            // Capture mode and area selection are switched off first, so they end even when the
            // region is rejected.
            ToggleButton control = (ToggleButton)Ribbon_Tgl_Capture;
            control.IsChecked = false;
            AreaSelect.IsChecked = false;

            print( "" );

            /// 幅もしくは高さが5未満であった場合は無視します・・・と注意を出す
            if (rect.Width < 5 || rect.Height < 5){
                // A region narrower or shorter than 5 pixels is rejected with a message. The copy
                // and preview buttons, which capture mode disabled, are enabled again.
                System.Windows.MessageBox.Show((Window)this, Properties.Resources.mainmenurbnButtonCaptureMsg1, Properties.Resources.mainmenurbnButtonCaptureMsgTtl1, MessageBoxButton.OK, MessageBoxImage.Hand);
                Button_CopyToClipBoard.IsEnabled = true;
                Print_Preview.IsEnabled = true;
                m_strCheckLicensing = "";
                return;
            }

            // The current OpenGL context and device context are saved so they can be made current
            // again after the screen copy.
            IntPtr onContext = OpenGL_GetCurrentContext();
            IntPtr onDC = OpenGL_CurrentCurrentDC(onContext);

            RECT rectDC;
            rectDC = new RECT();
            OpenGL_GetClientRect(onContext, ref rectDC);

            // rect is relative to the host control. The screen origin is the control's offset in
            // the window, converted to device pixels, plus the client-area origin from rectDC.
            System.Windows.Point pointClient = PointFromScreen(host.PointToScreen(new System.Windows.Point(0, 0)));
            // The control's offset in WPF units is scaled by hsXY to device pixels, then shifted
            // by the window's client area on the screen. Example: (100,50) with a scale of 1.5 gives
            // (150,75).
            pointClient.X *= hsXY.X;
            pointClient.Y *= hsXY.Y;
            pointClient.X += rectDC.left;
            pointClient.Y += rectDC.top;

            // CopyFromScreen reads the pixels as they appear on screen, so anything drawn over the
            // view in that area is captured too.
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            System.Drawing.Graphics clipGraph = System.Drawing.Graphics.FromImage(bmp);
            clipGraph.CopyFromScreen((int)pointClient.X + rect.X, (int)pointClient.Y + rect.Y, 0, 0, bmp.Size);
            clipGraph.Dispose();

            OpenGL_MakeCurrent(onContext, onDC);

            // Bitmap(width, height) uses 32bpp ARGB, whose byte order matches Bgra32, so the
            // buffer is 4 bytes per pixel; 200 x 100 gives 80,000 bytes. The BitmapSource is
            // created while the bits are locked, because Scan0 is valid only until UnlockBits.
            System.Drawing.Imaging.BitmapData bitmapData = bmp.LockBits(new System.Drawing.Rectangle(0, 0,
                bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            int total = bmp.Width * bmp.Height * 4;

            BitmapSource bitmapSource = BitmapSource.Create(
                bmp.Width, bmp.Height, bmp.HorizontalResolution, bmp.VerticalResolution,
                System.Windows.Media.PixelFormats.Bgra32, null, bitmapData.Scan0,
                total,
                bitmapData.Stride);

            bmp.UnlockBits(bitmapData);
            bitmapData = null;

            // The image goes on the clipboard before the confirmation message, and the tab disable
            // reasons are restored afterwards.
            System.Windows.Clipboard.SetImage(bitmapSource);
            System.Windows.MessageBox.Show((Window)this, Properties.Resources.mainmenurbnButtonCaptureMsg2,Properties.Resources.mainmenurbnButtonCaptureMsgTtl2, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            Button_CopyToClipBoard.IsEnabled = true;
            Print_Preview.IsEnabled = true;
            Tab_Regist.DisableReason = Properties.Resources.mainmenuTtipDisableLicense;
            Tab_Print.DisableReason = Properties.Resources.mainmenuTtipDisableLicense;
            m_strCheckLicensing = "";
        }

        private void ExportPdf(object sender, RoutedEventArgs e)
        {
            // m_ArrPrint is rebuilt in list order from the checked print items each time, and it
            // is drained as pages are written.
            m_ArrPrint.Clear();

            foreach (var item in LayerList_PrintSel.Items)
            {
                PrintListItem printItem = item as PrintListItem;
                if (printItem == null)
                {
                    continue;
                }
                if (printItem.Checked)
                {
                    m_ArrPrint.Add(printItem);
                }
            }
            if (m_ArrPrint.Count == 0)
            {
                System.Windows.MessageBox.Show(Properties.Resources.mainmsgPrintselObject,Properties.Resources.mainmsgTtlConf, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }

            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();

            string folder = "";
            // The default folder is the folder of the last opened file, after a StringTable
            // replacement on its path. With no last file, a folder under the user's Documents
            // named after the executable is used, and it is created if missing.
            string folderFile = m_fileLastOpenInfo.Replace(StringTable.cxb(), StringTable.cyg());
            if (folderFile != "")
            {
                folder = System.IO.Path.GetDirectoryName(folderFile);
            }

            if (folder == "")
            {
                string exeName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.ctg() + exeName + StringTable.cyh();

                if (System.IO.Directory.Exists(folder) == false)
                {
                    System.IO.Directory.CreateDirectory(folder);
                }
            }

            fileDialog.Title = Properties.Resources.mainwindowpdfDlgTitle;
            fileDialog.FileName = System.IO.Path.GetFileName(folderFile);
            fileDialog.InitialDirectory = folder;
            fileDialog.Filter = StringTable.cyi();

            // An empty name from ShowSaveFileDialog ends the export before the window is disabled.
            string retFileName = ShowSaveFileDialog(fileDialog, true);
            if (retFileName == "")
            {
                return;
            }
            /// PDF出力は時間がかかるので処理中デスプレイの表示
            IsEnabled = false;
            ProgressWindow progress = new ProgressWindow();
            progress.Owner = this;
            progress.Title = Properties.Resources.mainwindowprogressWindowTitle;
            progress.Button_Canncel.Visibility = System.Windows.Visibility.Collapsed;
            progress.Button_Next.Visibility = System.Windows.Visibility.Collapsed;
            progress.Button_End.Visibility = System.Windows.Visibility.Visible;
            progress.Button_End.IsEnabled = false;
            progress.Height = 120;
            progress.Show();
            Cursor = System.Windows.Input.Cursors.Wait;
            ModelUtility.DoEvents();

            using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
            {
                // Each pass writes one page and removes the items it used, so the loop ends when
                // every checked item has been placed.
                while (m_ArrPrint.Count > 0)
                {
                    PdfSharp.Pdf.PdfPage page = document.AddPage();
                    PdfSharp.Drawing.XGraphics pageGraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

                    System.Windows.Point ratio = new System.Windows.Point(96, 96);
                    System.Drawing.RectangleF resultRect = new System.Drawing.RectangleF();
                    resultRect.X = 0;
                    resultRect.Y = 0;

                    // Paper direction 0 is landscape: the page is turned, and the size's width and
                    // height are swapped. resultRect then scales the millimetres by 96/100 and
                    // truncates; 210 x 297 in landscape becomes 297 x 210, then 285 x 201.
                    if (DrawPaperDirection.SelectedIndex == 0)
                    {
                        page.Orientation = PdfSharp.PageOrientation.Landscape;
                    }

                    resultRect.Width = DrawPaperDirection.SelectedIndex == 0 ? pictSizeMm.Height : pictSizeMm.Width;
                    resultRect.Height = DrawPaperDirection.SelectedIndex == 0 ? pictSizeMm.Width : pictSizeMm.Height;
                    resultRect.Width = (int)(resultRect.Width * ratio.X / 100);
                    resultRect.Height = (int)(resultRect.Height * ratio.Y / 100);

                    // m_ImgPrintOutAll is read below, after DrawViewPort runs with the items at
                    // the front of m_ArrPrint.
                    DrawViewPort(m_ArrPrint, 0);
                    System.Drawing.Rectangle cloneRect = new System.Drawing.Rectangle(0, 0, m_ImgPrintOutAll.Width, m_ImgPrintOutAll.Height);
                    // Ratio 0 uses one item per page, and any other ratio uses up to four.
                    // Example: six checked items with ratio 1 give two pages, taking four items
                    // and then two.
                    if (DrawPaperRatio.SelectedIndex == 0)
                    {
                        m_ArrPrint.RemoveAt(0);
                    }
                    else
                    {
		                for ( int i=0; i < 4; ++i )
		                {
	                        if (m_ArrPrint.Count > 0)
	                        {
                                m_ArrPrint.RemoveAt(0);
	                        }
		                }
                    }

                    // The page image is locked read-only and copied into a Bgra32 BitmapSource at
                    // 4 bytes per pixel before it is unlocked.
                    System.Drawing.Imaging.BitmapData bitmapData = m_ImgPrintOutAll.LockBits(cloneRect,
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, m_ImgPrintOutAll.PixelFormat);

                    Bitmap tmpBitmap = new Bitmap(
                        m_ImgPrintOutAll.Width, m_ImgPrintOutAll.Height,
                        bitmapData.Stride, m_ImgPrintOutAll.PixelFormat, bitmapData.Scan0);

                    int total = m_ImgPrintOutAll.Width * m_ImgPrintOutAll.Height * 4;

                    BitmapSource bitmapSource = BitmapSource.Create(
                        m_ImgPrintOutAll.Width, m_ImgPrintOutAll.Height, m_ImgPrintOutAll.HorizontalResolution, m_ImgPrintOutAll.VerticalResolution,
                        System.Windows.Media.PixelFormats.Bgra32, null, bitmapData.Scan0,
                        total,
                        bitmapData.Stride);

                    m_ImgPrintOutAll.UnlockBits(bitmapData);

                    // PDFsharp's core build reads images from a stream: the bitmap goes in as PNG.
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                    pngEncoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                    MemoryStream pngStream = new MemoryStream();
                    pngEncoder.Save(pngStream);
                    // The PNG bytes are copied into a new stream for XImage.
                    PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(new MemoryStream(pngStream.ToArray()));

                    // The image is stretched to fill the page minus a 20-point margin on each
                    // side, so its shape follows the page's.
                    double left = 20;
                    double top = 20;
                    pageGraphics.DrawImage(img, left, top,
                        page.Width.Point - (left*2), page.Height.Point - (top*2));

                }

                // The document is saved only after every page has been added, and the using block
                // disposes it afterwards.
                document.Save(retFileName);

            }
            progress.Button_End.IsEnabled = true;
            progress.TextView_LabelComment.Content = Properties.Resources.mainwindowprogressWindowTxt;
            Cursor = null;
            IsEnabled = true;
        }

        /// <summary>
        /// 寸法値の表示・非表示
        /// </summary>
        private void ToggleDimensionText(object sender, RoutedEventArgs e)
        {
            /// ShowValueの値がnullだった場合はfalseを設定しておく
            if (ShowValue.IsChecked == null)
            {
                // From here on, a null check state is treated as unchecked.
                ShowValue.IsChecked = false;
            }

            /// 選択物を検索
            bool fFind = false;
            // Only selected dimensions and protractors are changed, and only when their text
            // visibility differs from ShowValue. The comparison is true exactly when the two
            // differ.
            foreach (var item in m_ArrSelectObject)
            {
                if (item.ModelType == ModelType.eModelTypeDimension)
                {
                    _2xDimension dimension = (_2xDimension)item;
                    if (dimension.TextVisibled != ShowValue.IsChecked == true)
                    {
                        dimension.TextVisibled = ShowValue.IsChecked == true;
                        dimension.ResetText();
                        fFind = true;
                    }
                }
                else if (item.ModelType == ModelType.eModelTypeProtractor)
                {
                    _2xProtractor protractor = (_2xProtractor)item;
                    if (protractor.TextVisibled != ShowValue.IsChecked == true)
                    {
                        protractor.TextVisibled = ShowValue.IsChecked == true;
                        protractor.ResetText();
                        fFind = true;
                    }
                }
            }

            /// 変更があれば状態を確定
            if (fFind)
            {
                // The model state is committed only when at least one item changed, but the view
                // is redrawn either way.
                CommitModelState(false);
            }

            DrawView(RenderMode.RENDER_SCREEN, Structure3d, m_Sketch, false);
        }

        private float CalculateSurfaceArea(SceneObject obj)
        {
            float fSum = 0;
            SceneObject outLine = new SceneObject();
            // Dummy objects, and model types ordered after eModelTypeDiyMaterial in the enum,
            // count as 0 area.
            if ((int)obj.ModelType > (int)ModelType.eModelTypeDiyMaterial)
            {
                return fSum;
            }

            if (obj.Dummy)
            {
                return fSum;
            }

            // The face data depends on the type. Polygons regenerate their mesh from the model
            // name, and a negative list index gives 0. Booleans copy their own vertices and faces,
            // DIY material copies the object as it is, and other types build outline faces.
            if (obj.ModelType == ModelType.eModelTypePolygon)
            {
                PolygonModel poly = obj as PolygonModel;
                poly.ListPolygon = Polyhedron_Collection.GenerateModel(poly.ModelName);
                if (poly.ListPolygon < 0)
                {
                    return fSum;
                }
                MeshInfoItem meshItem = Polyhedron_Collection.GetItem(poly.ListPolygon);
                outLine = new SceneObject(obj);
                outLine.SetPolygonFaceInfo(meshItem.MeshVertex, meshItem.MeshFaceInfo);
            }
            else if (obj.ModelType == ModelType.eModelTypeBoolean)
            {
                ModelSource boolean = (ModelSource)obj;
                List<OpenTK.Vector3> vertex = new List<OpenTK.Vector3>();
                foreach (var item in boolean.MeshVertex)
                {
                    vertex.Add(item);
                }
                outLine = new SceneObject(obj);
                outLine.SetPolygonFaceInfo(vertex, boolean.MeshFaceInfo);
            }
            /// DIY材の場合
            else if (obj.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                outLine = new SceneObject(obj);
            }
            else
            {
                outLine = new SceneObject(obj);
                outLine.SetOutlineFaceInfo();
            }


            // A face with n vertices is split into n-2 triangles. Each triangle adds half the
            // length of the cross product of two edges taken from its first vertex. Example: edges
            // (2,0,0) and (0,3,0) give a cross product of length 6, so 3 is added; a square face
            // of side 1 gives two triangles of 0.5.
            for (int nFace = 0; nFace < outLine.FaceCount; ++nFace)
            {
                FaceInfo face = outLine.GetFace(nFace);
                for (int nIdx = 0; nIdx < face.nVertex - 2; ++nIdx)
                {
                    Polygon3 polygon = outLine.GetWorldFacePolygon(nFace, nIdx);
                    OpenTK.Vector3 v0 = polygon.vertex[1] - polygon.vertex[0];
                    OpenTK.Vector3 v1 = polygon.vertex[2] - polygon.vertex[0];
                    fSum += OpenTK.Vector3.Cross(v0, v1).Length / 2;
                }
            }
            return fSum;
        }

        /// <summary>
        /// Expandが1つだけ開いたままになるように、処理する
        /// </summary>
        private void CollapseOtherExpanders(object sender, RoutedEventArgs e)
        {
            // Each of the three expanders other than the sender collapses. The ruler expander is
            // also enabled again whenever it is not the sender.
            System.Windows.Controls.Expander open = sender as System.Windows.Controls.Expander;
            if ( open == null )
            {
                return;
            }

            if (open != Expand_GrpObj)
            {
                Expand_GrpObj.IsExpanded = false;
            }

            if ( open != Expand_RulerObj )
            {
                Expand_RulerObj.IsExpanded = false;
                Expand_RulerObj.IsEnabled = true;
            }

            if (open != Expand_Print)
            {
                Expand_Print.IsExpanded = false;
            }
        }

        /// <summary>
        /// 案内ウィンドウで選択された項目を反映する
        /// </summary>
        /// <param name="isHisory">選択された項目を実行する場合はtrue</param>
        /// <returns>案内ウィンドウが表示中で、項目が反映された場合はtrue</returns>
        private bool ApplyPendingSelection(bool isHisory)
        {
            bool ret = false;
            // When the guide window is hidden, nothing happens and false is returned.
            if (infomation.IsVisibled == true)
            {
                ret = true;
                // Without execution, only the selected item type is checked. Outside 0 to 8, the
                // guide window is closed and false is returned; within range it stays open and
                // true is returned.
                if (isHisory == false)
                {
                    int itemType = infomation.SelectItemType;
                    if (itemType < 0 || itemType > 8)
                    {
                        infomation.IsVisibled = false;
                        infomation.IsOpning = false;
                        ret = false;
                    }
                }
                else
                {
                    // Before the item runs, a pending commit is applied if the window was opening.
                    // The window is then hidden, unless case 0 shows it again.
                    if (infomation.IsOpning && m_pendingCommit)
                    {
                        CommitModelState(false);
                        m_pendingCommit = false;
                    }
                    infomation.IsVisibled = false;
                    // Types 1 to 8 check a ribbon toggle or run a command, each only if its
                    // control is enabled; a disabled control still leaves the result true. Any
                    // other type returns false.
                    switch (infomation.SelectItemType)
                    {
                        case 0:
                            if (infomation.IsOpning)
                            {
                                infomation.IsVisibled = true;
                            }
                            break;
                        case 1:
                            Ribbon_MoveObject.IsChecked = true;
                            break;
                        case 8:
                            Ribbon_LayerView.IsChecked = true;
                            break;
                        case 2:
                            if (Ribbon_MoveToLayerViewY.IsEnabled)
                            {
                                Ribbon_MoveToLayerViewY.IsChecked = true;
                            }
                            break;
                        case 7:
                            if (Ribbon_MoveToLayerViewX.IsEnabled)
                            {
                                Ribbon_MoveToLayerViewX.IsChecked = true;
                            }
                            break;
                        case 3:
                            if (Ribbon_CommentStep.IsEnabled)
                            {
                                Ribbon_CommentStep.IsChecked = true;
                            }
                            break;
                        case 4:
                            if (Ribbon_CommentAngle.IsEnabled)
                            {
                                Ribbon_CommentAngle_Click(new object(), new RoutedEventArgs());
                            }
                            break;
                        case 6:
                            if (Ribbon_Delete.IsEnabled)
                            {
                                OnDeleteClicked(new object(), new RoutedEventArgs());
                            }
                            break;
                        case 5:
                            if (Ribbon_HideSelected.IsEnabled)
                            {
                                OnHideSelectedClick(new object(), new RoutedEventArgs());
                            }
                            break;
                        default:
                            {
                                ret = false;
                                break;
                            }
                    }
                    // IsOpning is cleared after every executed selection, including the default
                    // case.
                    infomation.IsOpning = false;
                }
                return ret;
            }
            else
            {
                return false;
            }
        }
    }
}
