/*
 * Event handlers for the main window's ribbon, status bar, backstage, side panels and shortcut
 * keys; many pass straight to routines of the same partial class. Most handlers that edit parts
 * change the objects and selection, then call CommitModelState and then Render, so the recorded
 * state holds the finished change before the redraw. Copy, cut, paste and duplicate share
 * m_CopyBuffer, and paste clones from it again each time. Mirrored controls in the ribbon, status
 * bar and options get the same value before the shared routine runs. Several SelectionChanged
 * handlers compare OriginalSource with sender to ignore events bubbling up from nested selectors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using OpenTK;

namespace caDiy3D
{
    /// <summary>
    /// 画面の部品 (MainWindow.xaml) のイベントハンドラ。ComponentConnector.Connect がつなぐもののうち
    /// 既存のメソッドが無いものと、OnKeyDownShortcut のショートカットの行き先。
    /// Each one hands its job to the window's existing routines.
    /// </summary>
    public partial class MainWindow
    {
        #region ショートカットの行き先 (OnKeyDownShortcut)

        /// <summary>Ctrl+C でコピーした部材 (貼り付けで複製される)</summary>
        private List<SceneObject> m_CopyBuffer = new List<SceneObject>();

        /// <summary>W: 範囲 (矩形) 選択のトグル AreaSelect を切り替える (CanvasMouseDown/Move が読む)</summary>
        private void WorkSpaceSelect(object sender, RoutedEventArgs e)
        {
            // Null or false becomes true and true becomes false; OnSelectionCheck then applies the
            // new state as if the toggle had been clicked.
            AreaSelect.IsChecked = AreaSelect.IsChecked != true;
            OnSelectionCheck(AreaSelect, e);
        }

        /// <summary>L / Ctrl+L / Alt+L: 金物 (歯車・ラック・ナット) をメッシュの部材として作る</summary>
        private void MakeGear(object sender, RoutedEventArgs e)
        {
            // Each builder hands a freshly built mesh part to AddHardwareModel, which drops it
            // when CanEdit is false.
            AddHardwareModel(ModelSource.MakeGear(12, 0.005f, 0.01f));
        }

        private void MakeRack(object sender, RoutedEventArgs e)
        {
            AddHardwareModel(ModelSource.MakeRack(12, 0.005f, 0.01f, 0.02f));
        }

        private void MakeTwisteNut(object sender, RoutedEventArgs e)
        {
            AddHardwareModel(ModelSource.MakeNut(0.017f, 0.008f, 0.01f));
        }

        /// <summary>
        /// 金物の部材を視点の中心の床の上に置き、それだけを選んで移動モードにし、元に戻すに記録する (ブーリアン結果と同じ)
        /// </summary>
        private void AddHardwareModel(ModelSource part)
        {
            if (!CanEdit())
                return;
            // X and Z come from the camera's view centre, narrowed from double to float; Y is half
            // the part's height, e.g. a part 0.01 high is placed at 0.005.
            part.Location = new Vector3((float)m_Camera.vCenter.X, part.Size.Y / 2f, (float)m_Camera.vCenter.Z);
            // Hardware goes on the current layer, whereas a screw follows the layer of the part it
            // sits on.
            part.Layer = GetCurrentLayer();
            AddAsOnlySelection(part);
        }

        /// <summary>
        /// 加えた部材 (金物・ネジ) に番号を振って図面に入れ、それだけを選んで移動モードにし、集計を直して元に戻すに記録する
        /// </summary>
        private void AddAsOnlySelection(SceneObject added)
        {
            // The number comes from NextSequenceNumber; pasted copies use GenerateUniqueID
            // instead.
            added.UniqueID = NextSequenceNumber();
            // The part gets the window's device context before it joins m_Objects and is drawn.
            added.SetHDC(deviceContext);
            // Existing objects are deselected first, so the new part ends up the only selected one
            // both in the object flags and in m_SelectedObjects.
            foreach (SceneObject obj in m_Objects)
            {
                obj.Selected = false;
            }
            m_Objects.Add(added);
            added.Selected = true;
            m_SelectedObjects.Clear();
            m_SelectedObjects.Add(added);
            // The selection state, the aggregate list and the switch to move mode are all updated
            // before the commit.
            UpdateSelectionState(true);
            aggregateView.RefreshAggregateList(m_Objects);
            m_HotButton.Mode = ModelingMode.eModelingMove;
            // The commit comes after the part is added and selected, so the recorded state
            // includes it.
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>O: 分度器 (角度の計測) モード</summary>
        private void MakeProtractor(object sender, RoutedEventArgs e)
        {
            // Only the mode and the measure toggle change and the scene is redrawn; nothing is
            // committed because the model itself is untouched.
            tglMeasurePt.IsChecked = true;
            modelingState.Mode = ModelingMode.eModelingProtractor;
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>Alt+R: 選択部材を Y 軸まわりに反転 (180 度回転) する</summary>
        private void MakeReserve(object sender, RoutedEventArgs e)
        {
            // With nothing selected there is nothing to turn; otherwise the turn is committed and
            // the scene redrawn.
            if (m_listSelectedObject.Count == 0) return;
            RotateSelected(180.0, 2);
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>A: 選択部材を一つのグループにまとめる</summary>
        private void ModelGrouping(object sender, RoutedEventArgs e)
        {
            // Grouping needs at least two selected parts.
            if (m_listSelectedObject.Count < 2) return;
            // The new group number is one above the largest GroupID in the scene, e.g. groups 0, 2
            // and 5 in use give 6; an empty object list gives 1.
            int groupId = this.objects.Count == 0 ? 1 : this.objects.Max(o => o.GroupID) + 1;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.GroupID = groupId;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>グループ解除</summary>
        private void OnUngroupClick(object sender, RoutedEventArgs e)
        {
            // Ungrouping writes GroupID 0 to each selected part, then commits.
            if (m_listSelectedObject.Count == 0) return;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.GroupID = 0;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>Ctrl+C: 選択部材の複製をコピーバッファに取る</summary>
        private void CopyButtonClicking(object sender, RoutedEventArgs e)
        {
            // Clearing first means that copying with nothing selected, or with only dummy objects
            // selected, leaves an empty buffer; cut then skips the delete and paste does nothing.
            m_CopyBuffer.Clear();
            foreach (SceneObject model in m_listSelectedObject)
            {
                // Dummy objects are not copied.
                if (model.Dummy) continue;
                // Clone fills objClone through its ref parameter; the buffer holds this clone, not
                // the selected object.
                SceneObject objClone = null;
                model.Clone(ref objClone);
                m_CopyBuffer.Add(objClone);
            }
        }

        /// <summary>G: 選択部材だけを表示する (他を隠す)</summary>
        private void DispButtonClicking(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            // Each object's Hide becomes the inverse of its Selected flag, so the selected parts
            // stay visible and all others are hidden.
            foreach (SceneObject obj in this.objects)
                obj.Hide = !obj.Selected;
            // The show-all item is enabled so the hidden parts can be brought back.
            toolHiItemAll.IsEnabled = true;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>U: 選択部材を隠す</summary>
        private void NotDispButtonClicking(object sender, RoutedEventArgs e)
        {
            OnHideSelectedClick(sender, e);
        }

        /// <summary>F9: 画面の再描画</summary>
        private void RefreshButtonClicking(object sender, RoutedEventArgs e)
        {
            OnRefreshViewClick(sender, e);
        }

        #endregion

        #region 編集

        /// <summary>切り取り: コピーしてから削除</summary>
        private void OnCutClick(object sender, RoutedEventArgs e)
        {
            // Copy runs first, and the delete follows only when something was copied, so a
            // selection made only of dummy objects is left in place.
            CopyButtonClicking(sender, e);
            if (m_CopyBuffer.Count > 0)
                OnDeleteClicked(sender, e);
        }

        /// <summary>貼り付け: コピーバッファの複製を少しずらして現在のレイヤーに置く</summary>
        private void OnPasteClick(object sender, RoutedEventArgs e)
        {
            // With an empty buffer nothing is pasted and the current selection stays.
            if (m_CopyBuffer.Count == 0) return;
            // The current selection is dropped so that only the pasted copies end up selected.
            foreach (SceneObject obj in m_listSelectedObject)
                obj.Selected = false;
            m_listSelectedObject.Clear();
            foreach (SceneObject model in m_CopyBuffer)
            {
                // Each paste clones the buffer entries again, so the buffer is left as it was and
                // pasting twice adds two separate sets of objects.
                SceneObject objClone = null;
                model.Clone(ref objClone);
                // The copy gets a new ID from GenerateUniqueID instead of the one carried over by
                // Clone.
                objClone.UniqueID = GenerateUniqueID();
                objClone.Layer = GetCurrentLayer();
                // Copies shift 0.01 along X and Z from the buffered position; the shift applies
                // only to the copy, so repeated pastes land on the same spot.
                objClone.LocationMove(new Vector3(0.01f, 0f, 0.01f));
                objClone.Selected = true;
                this.objects.Add(objClone);
                m_listSelectedObject.Add(objClone);
            }
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>複製: コピーと貼り付けを続けて行う</summary>
        private void OnDuplicateClick(object sender, RoutedEventArgs e)
        {
            // Duplicating replaces the copy buffer, so a later paste repeats the duplicated parts,
            // not what was copied before.
            CopyButtonClicking(sender, e);
            OnPasteClick(sender, e);
        }

        /// <summary>整列: 選択部材の底面を床 (Y=0) にそろえる</summary>
        private void OnAlignClick(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            // The shift is minus the world bottom, Location.Y + AABB_Min.Y. For example,
            // Location.Y 0.30 with AABB_Min.Y -0.02 moves the part down 0.28 so its bottom lands
            // on 0; a part below the floor moves up instead.
            foreach (SceneObject obj in m_listSelectedObject)
                obj.LocationMove(new Vector3(0f, -(obj.Location.Y + obj.AABB_Min.Y), 0f));
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>鏡像: 選択部材を反転する</summary>
        private void OnMirrorClick(object sender, RoutedEventArgs e)
        {
            // Mirroring is the same 180-degree turn as Alt+R, with MakeReserve's empty-selection
            // check and commit.
            MakeReserve(sender, e);
        }

        private void OnFlipHorizontalClick(object sender, RoutedEventArgs e)
        {
            // Flipping and rotating act on the cut-sheet layout in cutSheetCad, not on the 3D
            // model, and nothing is committed here.
            cutSheetCad.ReverceLR();
        }

        private void OnFlipVerticalClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.ReverceTB();
        }

        /// <summary>木取り図: 選択部品を 90 度回す (左右どちらも同じ向きになる)</summary>
        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.Rotation90();
        }

        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.Rotation90();
        }

        /// <summary>
        /// モードが変わったら、そのモードのものでないモードのボタンのチェックを外す: 計測や軸を決めた回転など、編集モードのボタンのないモードに入ったあとや、
        /// コードが移動モードに戻したあとも、チェックしてあったボタン (V/R/S/C/E) でそのモードをもう一度選べる
        /// </summary>
        private void OnModelingModeChanged(object sender, EventArgs e)
        {
            // Only these five modes have a button; any other mode leaves current null, so all five
            // buttons are unchecked.
            ModelingMode mode = m_HotButton.Mode;
            Fluent.ToggleButton current = mode == ModelingMode.eModelingMove ? Ribbon_Btn_Move
                : mode == ModelingMode.eModelingRotFree ? Ribbon_Btn_RotFree
                : mode == ModelingMode.eModelingSize ? Ribbon_Btn_Size
                : mode == ModelingMode.eModelingCut ? Ribbon_Btn_Cut
                : mode == ModelingMode.eModelingRound ? Ribbon_Btn_Round : null;
            foreach (Fluent.ToggleButton button in new[] { Ribbon_Btn_Move, Ribbon_Btn_RotFree, Ribbon_Btn_Size, Ribbon_Btn_Cut, Ribbon_Btn_Round })
            {
                // The current mode's button keeps whatever state it has; this handler only
                // unchecks buttons.
                if (button != current) button.IsChecked = false;
            }
        }

        /// <summary>位置の適用: X/Y/Z の入力 (選んだ単位、空欄は 0) だけ選択部材を動かし、元に戻せるように記録する</summary>
        private void OnApplyPositionClick(object sender, RoutedEventArgs e)
        {
            // Entries stay 0 for blank boxes, because blank boxes are skipped before parsing.
            float[] move = new float[3];
            TextBox[] boxes = { PositionXTextBox, PositionYTextBox, PositionZTextBox };
            // The target check comes before any parsing, so no message appears when nothing is
            // targeted.
            if (targetObjects.Count == 0) return;
            for (int i = 0; i < 3; i++)
            {
                // One box that fails to parse shows the invalid-input message and stops the whole
                // apply, even when earlier boxes parsed; nothing moves.
                if (!string.IsNullOrWhiteSpace(boxes[i].Text) && !UnitConverter.GetText2CalcResult(GetUnitType(), boxes[i].Text, ref move[i]))
                {
                    addDialogMsgString = Properties.Resources.mainInvalidInputMsg;
                    AddInformationDialog();
                    return;
                }
                // ミリをメートルに。10000 ミリ以上は MoveSelectedObjects が確かめてから直す (OnPositionBoxKeyDown と同じ)
                if (move[i] < 10000f) move[i] /= 1000f;
            }
            // Values below 10000 arrive here in metres, e.g. 250 becomes 0.25 and -40 becomes
            // -0.04, while 12000 is passed on unchanged; one call and one commit cover all three
            // axes.
            MoveSelectedObjects(true, move[0], move[1], move[2]);
            CommitModelState(false);
        }

        private void PositionReferenceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the reference only refreshes the dimension fields; nothing moves.
            RefreshDimensionFields();
        }

        private void OnSnapToggleClick(object sender, RoutedEventArgs e)
        {
            // リボンと状態バーのスナップは同じ切り替え (ドラッグのスナップが読むのは rbtnAutoSnap)
            rbtnAutoSnap.IsChecked = StatusSnapToggle.IsChecked = guideCheckBox.IsChecked = ((ToggleButton)sender).IsChecked == true;
            // OnEnabledToggled runs after all three toggles already hold the new value.
            OnEnabledToggled(sender, e);
        }

        private void OnContextMenuPropertiesClick(object sender, RoutedEventArgs e)
        {
            // The selection stays as it is; opening the expander and refreshing the controls show
            // the selected part's properties.
            propertyEditExpander.IsExpanded = true;
            RefreshSelectionControls();
        }

        #endregion

        #region 表示

        private void OnShowGridChecked(object sender, RoutedEventArgs e)
        {
            // Both the options checkbox and the status-bar toggle show the grid before the floor
            // routine runs; the unchecked handler mirrors this with false.
            floorCheckBox.IsChecked = StatusGridToggle.IsChecked = true;
            OnFloorToggled(sender, e);
        }

        private void OnShowGridUnchecked(object sender, RoutedEventArgs e)
        {
            floorCheckBox.IsChecked = StatusGridToggle.IsChecked = false;
            OnFloorToggled(sender, e);
        }

        private void OnStatusGridClick(object sender, RoutedEventArgs e)
        {
            // The status-bar toggle's own state is copied into floorCheckBox before the shared
            // floor routine runs; the shadow and dimension status toggles below follow the same
            // pattern.
            floorCheckBox.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnFloorToggled(sender, e);
        }

        private void OnStatusShadowClick(object sender, RoutedEventArgs e)
        {
            shadowCheckBox.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnShadowToggled(sender, e);
        }

        private void OnStatusSnapClick(object sender, RoutedEventArgs e)
        {
            OnSnapToggleClick(sender, e);
        }

        private void OnStatusDimensionClick(object sender, RoutedEventArgs e)
        {
            ShowValue.IsChecked = ((ToggleButton)sender).IsChecked == true;
            ToggleDimensionText(sender, e);
        }

        /// <summary>
        /// 正投影 / 透視投影の切り替え: 投影のラジオ、状態バーのトグル (P キーも) の選択をカメラに渡し、ほかの二つにも見せる。
        /// 透視投影にすると決まった向きの視点 (正投影) も自由な視点になる
        /// </summary>
        private void OnStatusOrthoClick(object sender, RoutedEventArgs e)
        {
            // The sender decides the projection. OrthographicRadio means orthographic and
            // PerspectiveRadio means perspective; any other sender takes the current state of
            // Ribbon_Tgl_Projectionmode.
            bool orthographic = sender == OrthographicRadio || (sender != PerspectiveRadio && Ribbon_Tgl_Projectionmode.IsChecked == true);
            m_Camera.Orthographic = orthographic;
            // Only the switch to perspective sets viewMode; turning orthographic on keeps the
            // current view mode.
            if (!orthographic) m_Camera.viewMode = ViewMode.eViewPerspective;
            // The toggle and the matching radio are both set afterwards, so whichever control was
            // used, the others show the same projection.
            Ribbon_Tgl_Projectionmode.IsChecked = orthographic;
            (orthographic ? OrthographicRadio : PerspectiveRadio).IsChecked = true;
            // The view is refreshed through OnRefreshViewClick, not a plain Render.
            OnRefreshViewClick(sender, e);
        }

        /// <summary>ワイヤーフレーム (線画) 表示は描画スタイルの 2 番目</summary>
        private void OnWireframeClick(object sender, RoutedEventArgs e)
        {
            // Unchecking selects index 0 whatever style was selected before.
            drawStyleComboBox.SelectedIndex = ((ToggleButton)sender).IsChecked == true ? 1 : 0;
        }

        private void OnStatusWireframeClick(object sender, RoutedEventArgs e)
        {
            OnWireframeClick(sender, e);
        }

        /// <summary>半透明表示: 選択部材の不透明度を切り替える</summary>
        private void OnTransparentClick(object sender, RoutedEventArgs e)
        {
            // Only the alpha changes, 0.5 when checked and 1.0 otherwise, and each selected part
            // keeps its RGB.
            float alpha = ((ToggleButton)sender).IsChecked == true ? 0.5f : 1.0f;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.Diffuse = new OpenTK.Graphics.Color4(obj.Diffuse.R, obj.Diffuse.G, obj.Diffuse.B, alpha);
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnShowAxesChecked(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnShowLabelsChecked(object sender, RoutedEventArgs e)
        {
            // This runs on Checked, so it only turns labels on, through ShowValue and the
            // dimension-text toggle.
            ShowValue.IsChecked = true;
            ToggleDimensionText(sender, e);
        }

        private void OnRenderQualityClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnBackgroundImageClick(object sender, RoutedEventArgs e)
        {
            // The image button checks background radio 3 and the colour button checks radio 1,
            // then OnBackgroundModeClick runs.
            btgBackgroundColor3.IsChecked = true;
            OnBackgroundModeClick(sender, e);
        }

        private void OnBackgroundColorClick(object sender, RoutedEventArgs e)
        {
            btgBackgroundColor1.IsChecked = true;
            OnBackgroundModeClick(sender, e);
        }

        /// <summary>光源: 明るさは床の明るさ。視点に合わせるか (設定の LightFollow) はリボンの光のトグル (rbtnLightFollow) と状態バーのトグル、
        /// 合わせない光の向きは左・上・右のラジオ (描画が読む)</summary>
        private void LightScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The label shows the value truncated toward zero, e.g. 37.8 shows 37, while
            // floorBright gets the full value.
            LightLabel.Content = ((int)e.NewValue).ToString();
            floorBright.Value = e.NewValue;
        }

        /// <summary>光の向きを選ぶと、光は視点に合わせず、その向きから差す</summary>
        private void OnLightDirectionClick(object sender, RoutedEventArgs e)
        {
            // One chained assignment writes false to the setting and to both toggles, so picking a
            // direction stops the light from following the view.
            rbtnLightFollow.IsChecked = StatusLightToggle.IsChecked = settings.LightFollow = false;
            OnRenderRequested(sender, e);
        }

        /// <summary>光を視点に合わせる: リボンと状態バーのトグルは同じ切り替え (閉じるときに保存するのは rbtnLightFollow)</summary>
        private void OnStatusLightClick(object sender, RoutedEventArgs e)
        {
            // The clicked toggle's state goes to the setting and to both toggles at once; the
            // sender can be either toggle.
            rbtnLightFollow.IsChecked = StatusLightToggle.IsChecked = settings.LightFollow = ((ToggleButton)sender).IsChecked == true;
            OnRenderRequested(sender, e);
        }

        /// <summary>シーンの描画モード: 押したトグルのモード (線だけ・面だけ・面と線・面と隠れ線も) をカメラに渡し、ほかのトグルを外す</summary>
        private void OnSceneDrawModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButton[] toggles = { btnViewEdge, btnViewFace, btnViewFaceEdge, btnViewFaceEdgeAll };
            ModelDrawMode[] modes = { ModelDrawMode.eDrawEdgeOnly, ModelDrawMode.eDrawFaceOnly, ModelDrawMode.eDrawFaceAndEdge, ModelDrawMode.eDrawFaceAndEdgeAll };
            // The sender's position in toggles picks the mode at the same position, e.g.
            // btnViewFaceEdge at 2 gives eDrawFaceAndEdge, so the two arrays must keep the same
            // order.
            m_Camera.SceneDrawMode = modes[Array.IndexOf(toggles, sender)];
            // Only the pressed toggle is left checked, and it is re-checked even if the click had
            // just unchecked it.
            foreach (ToggleButton toggle in toggles) toggle.IsChecked = toggle == sender;
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void StatusGridComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnFloorGridPitchChanged(sender, e);
        }

        #endregion

        #region 視点

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // Zooming in and out moves by 0.05 per click and redraws.
            m_Camera.ZoomIn(0.05f);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            m_Camera.ZoomOut(0.05f);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>全体表示: 選択によらず、シーンの全部材の範囲が画面に入るように寄る</summary>
        private void OnZoomFitClick(object sender, RoutedEventArgs e)
        {
            // The bounds start inverted so the first object sets them. The loop then widens them
            // to the world minimum and maximum of each object in m_Objects, hidden ones included.
            Vector3 min = new Vector3(float.MaxValue), max = new Vector3(float.MinValue);
            foreach (SceneObject obj in m_Objects)
            {
                min = Vector3.ComponentMin(min, obj.GetWorldVertexMin());
                max = Vector3.ComponentMax(max, obj.GetWorldVertexMax());
            }
            // With no objects, max - min is negative infinity on each axis, so the size is not
            // finite and ZoomTo returns without moving the camera.
            ZoomTo(max - min, (min + max) / 2f);
        }

        private void OnZoomAllClick(object sender, RoutedEventArgs e)
        {
            OnZoomFitClick(sender, e);
        }

        /// <summary>選択部材に寄る</summary>
        private void OnZoomSelectedClick(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            Vector3 center = new Vector3();
            // center is filled through the ref parameter, and the returned vector is used as the
            // size.
            ZoomTo(GetAabbBounds(ref center), center);
        }

        private void ZoomTo(Vector3 size, Vector3 center)
        {
            // A NaN or infinite diagonal, as an empty scene gives, leaves the camera alone.
            if (float.IsNaN(size.Length) || float.IsInfinity(size.Length)) return;
            m_Camera.vCenter = new Vector3d(center.X, center.Y, center.Z);
            // The distance fits the box diagonal into the field of view; fov is in degrees, and
            // fov*PI/360 is half of it in radians. For example, fov 45 and a diagonal of 1.0 give
            // 1.0 / (2 × tan 22.5°) ≈ 1.21, and the result is not allowed below
            // ViewCamera.MinDist.
            m_Camera.dist = Math.Max(ViewCamera.MinDist, size.Length / (2.0 * Math.Tan(m_Camera.fov * Math.PI / 360.0)));
            // Position runs after both the centre and the distance are set, and before the redraw.
            m_Camera.Position();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>
        /// 上面・下面の視点の向き: 0/90/180/270 度のトグル (上面・下面の視点の時だけ使える) の角度に回す。
        /// 下面の視点は右回転 (OrthoRotCW) と同じく逆に回る
        /// </summary>
        private void OnViewRotationClick(object sender, RoutedEventArgs e)
        {
            ToggleButton[] toggles = { tglRot0, tglRot90, tglRot180, tglRot270 };
            // m_Camera is not changed here; the adjusted copy goes to ViewScroll.
            ViewCamera camera = new ViewCamera(m_Camera);
            // theta is the toggle's index times 90 degrees, negated when phai is below 0 (the
            // bottom view), e.g. tglRot270 gives 270 from above and -270 from below.
            camera.theta = Array.IndexOf(toggles, sender) * (camera.phai < 0 ? -90.0 : 90.0);
            ViewScroll(camera);
            foreach (ToggleButton toggle in toggles) toggle.IsChecked = toggle == sender;
        }

        /// <summary>視点を初期状態に戻す</summary>
        private void OnResetViewClick(object sender, RoutedEventArgs e)
        {
            // A new ViewCamera supplies the default centre, distance and angles; other fields of
            // m_Camera are not reset here before SetViewMode.
            ViewCamera initial = new ViewCamera();
            m_Camera.vCenter = initial.vCenter;
            m_Camera.dist = initial.dist;
            m_Camera.theta = initial.theta;
            m_Camera.phai = initial.phai;
            SetViewMode(ViewMode.eViewPerspective);
        }

        private void OnMeasureClick(object sender, RoutedEventArgs e)
        {
            // The distance button checks tglMeasure and enters dimension mode. The angle button
            // hands over to MakeProtractor, which redraws itself, hence the early return. Any
            // other sender unchecks both measure toggles and clears the measurements.
            if (sender == MeasureDistanceButton)
            {
                tglMeasure.IsChecked = true;
                modelingState.Mode = ModelingMode.eModelingDimension;
            }
            else if (sender == MeasureAngleButton)
            {
                MakeProtractor(sender, e);
                return;
            }
            else
            {
                tglMeasure.IsChecked = false;
                tglMeasurePt.IsChecked = false;
                OnMeasureCleared(sender, e);
                RefreshDimensionTool(true);
            }
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>ホイールで寄る・離れる速さ (倍率)</summary>
        private void ZoomSpeedSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_ZoomSpeed = (float)e.NewValue;
        }

        /// <summary>ドラッグで視点を回す速さ (倍率)</summary>
        private void RotateSpeedSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_RotateSpeed = (float)e.NewValue;
        }

        private void OnMouseModeStandardChecked(object sender, RoutedEventArgs e)
        {
            // Standard mouse mode selects move mode, and touch mode selects free rotation.
            OnSelectMoveModeClick(sender, e);
        }

        private void OnMouseModeCadChecked(object sender, RoutedEventArgs e)
        {
            // WorkSpaceSelect flips the toggle, so it is called only while area selection is off;
            // CAD mode never turns it off.
            if (AreaSelect.IsChecked != true) WorkSpaceSelect(sender, e);
        }

        private void OnMouseModeTouchChecked(object sender, RoutedEventArgs e)
        {
            OnSelectRotFreeModeClick(sender, e);
        }

        #endregion

        #region ファイル・印刷・設定

        private void RibbonMenu_SelectedTabChanged(object sender, SelectionChangedEventArgs e)
        {
            ResetDrawState();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void Backstage_IsOpenChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue is the new IsOpen value; only opening refreshes the history, preview and
            // print list.
            if ((bool)e.NewValue)
            {
                LoadFileHistoryList();
                RefreshHistoryPreview();
                FillPrintList();
            }
        }

        /// <summary>最近のファイルの一覧を設定のファイル履歴 (新しい順) から作り直す</summary>
        private void LoadFileHistoryList()
        {
            // The list is rebuilt from scratch each time, in the order of settings.FileHistory.
            lbxHistory.Items.Clear();
            foreach (string fileName in settings.FileHistory)
                lbxHistory.Items.Add(new HistoryListItem { FileName = fileName });
        }

        private void OnOpenRecentFileClick(object sender, RoutedEventArgs e)
        {
            // The list box is passed as sender with no event args; nothing happens without a
            // selection.
            if (lbxHistory.SelectedIndex >= 0)
                OpenHistoryItem(lbxHistory, null);
        }

        private void RecentFilesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshHistoryPreview();
        }

        private void OnClearRecentFilesClick(object sender, RoutedEventArgs e)
        {
            // The stored history, the list and the preview image are all cleared.
            settings.FileHistory.Clear();
            lbxHistory.Items.Clear();
            imgBitMap.Source = null;
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            // PrintPreviewPage takes the pages from printList: the checked views, in list order.
            printList = lstPrintList.Items.OfType<PrintListItem>().Where(p => p.Checked).ToList();
            // With no view checked, a message is shown and nothing is printed.
            if (printList.Count == 0)
            {
                MessageBox.Show(Properties.Resources.mainmsgPrintselObject, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            m_PrintDocument.Print();
        }

        private void OnPrintPreviousClick(object sender, RoutedEventArgs e)
        {
            // Nothing changes at the first item, or when nothing is selected (-1).
            if (lstPrintList.SelectedIndex > 0)
                lstPrintList.SelectedIndex--;
        }

        private void OnPrintNextClick(object sender, RoutedEventArgs e)
        {
            // Nothing changes at the last item; with nothing selected (-1) this selects the first
            // item.
            if (lstPrintList.SelectedIndex < lstPrintList.Items.Count - 1)
                lstPrintList.SelectedIndex++;
        }

        private void OnPrintZoomInClick(object sender, RoutedEventArgs e)
        {
            // Zooming works from the current rendered width, ×1.25 in and ÷1.25 out, so 800 goes
            // to 1000 and back to 800.
            PrintPageImage.Width = PrintPageImage.ActualWidth * 1.25;
        }

        private void OnPrintZoomOutClick(object sender, RoutedEventArgs e)
        {
            PrintPageImage.Width = PrintPageImage.ActualWidth / 1.25;
        }

        /// <summary>部材一覧 (切り出しリスト) を表示中の部材に合わせる</summary>
        private void OnCutListClick(object sender, RoutedEventArgs e)
        {
            // MatchCheck runs before the list refresh and gets the status progress bar to report
            // on.
            cutSheetCad.MatchCheck(this.objects, StatusProgressBar);
            cutSheetCad.RefreshAggregateList(this.objects);
        }

        /// <summary>
        /// 木取り図を印刷する: 板取表の写し (CopyPartsList) を上から並べ、改ページとページに入らない所で次のページへ
        /// </summary>
        private void OnCutListPrintClick(object sender, RoutedEventArgs e)
        {
            List<UIElement> sheet = new List<UIElement>();
            // An empty list or a cancelled print dialog stops here, before any page is built.
            cutSheetCad.CopyPartsList(sheet);
            if (sheet.Count == 0 || m_printDialog.ShowDialog() != true) return;
            System.Windows.Documents.FixedDocument document = new System.Windows.Documents.FixedDocument();
            // Each page uses the printable area the dialog reports.
            Size page = new Size(m_printDialog.PrintableAreaWidth, m_printDialog.PrintableAreaHeight);
            StackPanel panel = null;
            double used = 0;
            foreach (UIElement element in sheet)
            {
                // Measuring with unbounded space gives each element its natural DesiredSize.Height
                // for the fit check.
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                // A page starts with the first element, and once a page holds something, with a
                // page-break marker or an element that would overflow, e.g. page height 1000, 700
                // used and a 400-high element. Because used must be above 0, a marker at the top
                // of a page makes no blank page, and an element taller than the page still gets a
                // page of its own.
                if (panel == null || (used > 0 && (element is CutBaseNewPage || used + element.DesiredSize.Height > page.Height)))
                {
                    panel = new StackPanel();
                    // Each FixedPage has the printable size and holds one StackPanel that stacks
                    // the elements top down; PageContent takes the page through IAddChild.
                    System.Windows.Documents.FixedPage fixedPage = new System.Windows.Documents.FixedPage { Width = page.Width, Height = page.Height };
                    fixedPage.Children.Add(panel);
                    System.Windows.Documents.PageContent content = new System.Windows.Documents.PageContent();
                    ((System.Windows.Markup.IAddChild)content).AddChild(fixedPage);
                    document.Pages.Add(content);
                    used = 0;
                }
                // Page-break markers only end a page and are not printed themselves.
                if (!(element is CutBaseNewPage))
                {
                    panel.Children.Add(element);
                    used += element.DesiredSize.Height;
                }
            }
            // The whole document goes to the printer as one job, named with the window's Title.
            m_printDialog.PrintDocument(document.DocumentPaginator, Title);
        }

        /// <summary>部材一覧を CSV に書き出す (種類, 寸法, 重さ, 価格)</summary>
        private void OnCutListCsvClick(object sender, RoutedEventArgs e)
        {
            // Cancelling the dialog ends here and no file is written.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "CSV (*.csv)|*.csv";
            if (dlg.ShowDialog(this) != true) return;
            // A row is written only for objects whose ModelType is at or before eModelTypeBoolean
            // in the enum, that are not excluded from aggregation and that are not dummies.
            var lines = this.objects.Where(o => o.ModelType <= ModelType.eModelTypeBoolean && !o.NoAggregated && !o.Dummy)
                .Select(o => string.Join(",", o.ModelType, o.SizeStr.Replace(",", " "), o.Weight.ToString(System.Globalization.CultureInfo.InvariantCulture), o.Price.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // Commas in SizeStr become spaces and numbers use the invariant culture, so each row
            // has four comma-separated columns with '.' decimals. No header row is written, and an
            // existing file is overwritten as UTF-8.
            File.WriteAllLines(dlg.FileName, lines, System.Text.Encoding.UTF8);
        }

        private void OnApplySettingsClick(object sender, RoutedEventArgs e)
        {
            settings.SaveToXmlFile();
        }

        private void OnResetSettingsClick(object sender, RoutedEventArgs e)
        {
            // Resetting the settings resets the floor grid and then the view; the display reset
            // does the same.
            OnResetFloorGridClick(sender, e);
            OnResetViewClick(sender, e);
        }

        private void OnResetDisplaySettingsClick(object sender, RoutedEventArgs e)
        {
            OnResetSettingsClick(sender, e);
        }

        private void OnSettingsOptionClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void SettingsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The preview shows the selected item's image source, or nothing when the item isn't
            // an Image.
            SettingsPreviewImage.Source = (SettingsListBox.SelectedItem as Image)?.Source;
        }

        /// <summary>単位のコンボの項目 (mm, cm, inch) の単位 (GetUnitType の値)</summary>
        private static readonly int[] UnitItems = { 0, 1, 3 };

        /// <summary>長さの入力の単位を選ぶ: 設定に残し、単位のラジオとコンボにも同じ単位を見せる</summary>
        private void SetUnit(int unit)
        {
            m_Settings.Unit = unit;
            MillimeterRadio.IsChecked = unit == 0;
            CentimeterRadio.IsChecked = unit == 1;
            InchRadio.IsChecked = unit == 3;
            // A unit not listed in UnitItems, e.g. 2, checks no radio and leaves both combos at
            // index -1.
            UnitComboBox.SelectedIndex = Array.IndexOf(UnitItems, unit);
            StatusUnitComboBox.SelectedIndex = Array.IndexOf(UnitItems, unit);
        }

        private void UnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the two unit combos change the unit. Other senders, such as the polygon combo
            // or OnUnitClick after it has set the unit, just refresh the fields and redraw.
            int item = sender == UnitComboBox || sender == StatusUnitComboBox ? ((ComboBox)sender).SelectedIndex : -1;
            // Index -1 (cleared) is skipped; otherwise the index maps through UnitItems, e.g.
            // index 2 gives unit 3.
            if (item >= 0)
                SetUnit(UnitItems[item]);
            RefreshDimensionFields();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnUnitClick(object sender, RoutedEventArgs e)
        {
            // Inch gives 3, centimetre 1 and any other sender 0; the null event args are fine
            // because the combo handler doesn't read them.
            SetUnit(sender == InchRadio ? 3 : sender == CentimeterRadio ? 1 : 0);
            UnitComboBox_SelectionChanged(sender, null);
        }

        private void StatusUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitComboBox_SelectionChanged(sender, e);
        }

        private void PolygonUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitComboBox_SelectionChanged(sender, e);
        }

        private void AntiAliasComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void LineWidthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        /// <summary>自動保存の間隔 (分)。0 で止める。間隔ごとに図面をバックアップのファイルへ書く</summary>
        private void AutoSaveComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A non-numeric item, or no item, leaves minutes at 0, which stops saving.
            int minutes = 0;
            int.TryParse((AutoSaveComboBox.SelectedItem as ComboBoxItem)?.Content as string, out minutes);
            m_AutoSaveMinutes = minutes;
            // The timer is made once and reused. Its Tick reads backupFilePath each time it fires,
            // so it saves to the path current at that moment.
            if (m_AutoSaveTimer == null)
            {
                m_AutoSaveTimer = new System.Windows.Forms.Timer();
                m_AutoSaveTimer.Tick += (s, a) => SaveBackup(backupFilePath);
            }
            // The timer is disabled before the new interval is set, so counting restarts from the
            // new setting, e.g. 5 minutes gives 300000 ms.
            m_AutoSaveTimer.Enabled = false;
            if (m_AutoSaveMinutes > 0)
            {
                m_AutoSaveTimer.Interval = m_AutoSaveMinutes * 60000;
                m_AutoSaveTimer.Enabled = true;
            }
        }

        /// <summary>自動保存の間隔 (分)</summary>
        private int m_AutoSaveMinutes;

        /// <summary>自動保存のタイマー (間隔を選んだ時に作る)</summary>
        private System.Windows.Forms.Timer m_AutoSaveTimer;

        /// <summary>ホイールの向きを逆にする (設定、OnMouseWheelAdjust が読む)</summary>
        private void OnInvertWheelChanged(object sender, RoutedEventArgs e)
        {
            m_Settings.InvertWheel = InvertWheelCheckBox.IsChecked == true;
        }

        /// <summary>起動時に前回のファイルを開く (設定、起動時に読む)</summary>
        private void OnLoadLastFileChanged(object sender, RoutedEventArgs e)
        {
            m_Settings.LoadLastFile = LoadLastFileCheckBox.IsChecked == true;
        }

        #endregion

        #region ヘルプ・ライセンス

        private void OnHyperlinkClick(object sender, RoutedEventArgs e)
        {
            OnOpenManualClick(sender, e);
        }

        private void OnFaqClick(object sender, RoutedEventArgs e)
        {
            OnOpenHelpPdfClick(sender, e);
        }

        private void OnContactClick(object sender, RoutedEventArgs e)
        {
            OnOpenErrorLogClick(sender, e);
        }

        /// <summary>バージョンとシステムの情報は GL の準備 (InitializeRendering) で出してある</summary>
        private void OnAboutClick(object sender, RoutedEventArgs e)
        {
            // The About tab is selected before the backstage opens, so the backstage opens on it.
            BackstageTabAbout.IsSelected = true;
            Backstage.IsOpen = true;
            ShowUserInfo();
        }

        /// <summary>アップデートの確認: 入れたライセンスキーで前の版からこの版へ更新できるかをライセンス検査 (ModelUtility) に聞いて見せる (登録はしない)</summary>
        private void OnCheckUpdateClick(object sender, RoutedEventArgs e)
        {
            // The running assembly's product major version is the target, one below it is the
            // version upgraded from, and the user name is passed empty.
            int major = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(MainWindow).Assembly.Location).ProductMajorPart;
            string message = ModelUtility.LicenseUpdateCheckError(string.Empty, LicenseKeyTextBox.Text, major, major - 1);
            // A null result shows the not-registered message.
            MessageBox.Show(message ?? Properties.Resources.lcnmianNotRegist, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void OnLicenseClick(object sender, RoutedEventArgs e)
        {
            ShowUserInfo();
            LicenseKeyTextBox.Focus();
        }

        /// <summary>ライセンスキーの登録: 検証はライセンス検査 (ModelUtility) に任せ、通ったキーはライセンスファイルに書く (次の起動から有効)</summary>
        private void OnActivateClick(object sender, RoutedEventArgs e)
        {
            // The key is checked against this build's product major version with an empty user
            // name.
            int major = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(MainWindow).Assembly.Location).ProductMajorPart;
            string error = ModelUtility.LicenseCheckError(string.Empty, LicenseKeyTextBox.Text, major);
            // 有効なキーだけが空文字を返す (null は見えない拒否の文言)
            if (error == string.Empty)
            {
                // Only a valid key is stored: it goes into the shared instance and is written to
                // the CommonData file; a write failure is not caught here.
                LicenseStore.Instance.ClinkEyes = LicenseKeyTextBox.Text;
                LicenseStore.Instance.SaveToXmlFile(LicenseStore.eAppDataMode.CommonData);
            }
            // On success the message box shows the confirmation title text as its message;
            // otherwise it shows the error, or the not-registered text when the error is null.
            MessageBox.Show(error == string.Empty ? Properties.Resources.mainmsgTtlConf : error ?? Properties.Resources.lcnmianNotRegist, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion

        #region 規格材・部品の追加

        private void OnAddObjectClick(object sender, RoutedEventArgs e)
        {
            // Click bubbles up from inner elements, so only a click raised on the button itself
            // adds a part.
            if (e.OriginalSource == sender)
                AddStandardObjectToScene(sender, e);
        }

        private void OnAddBoardClick(object sender, RoutedEventArgs e)
        {
            TabStandard.Header = Properties.Resources.mainmenuTISetAddObj;
            UpdatePropertyPanel(treeViewPineBoardMaterial);
            AddStandardObjectToScene(sender, e);
        }

        private void OnAddLumberClick(object sender, RoutedEventArgs e)
        {
            TabStandard.Header = Properties.Resources.mainmenuTISetAddObj;
            UpdatePropertyPanel(treeViewLumberMaterial);
            AddStandardObjectToScene(sender, e);
        }

        /// <summary>
        /// 部品ボタン: Board1～3 / Lumber1～3 は板材・角材のツリーの 1～3 番目の寸法を選んで追加し、Board・Lumber (その他) は
        /// そのツリーを開く。金物のボタン (Tag Hardware1～3, Hardware) はネジを加える
        /// </summary>
        private void OnAddPartClick(object sender, RoutedEventArgs e)
        {
            // A missing or non-string Tag becomes an empty string.
            string tag = (sender as FrameworkElement)?.Tag as string ?? "";
            if (tag.StartsWith("Hardware", StringComparison.Ordinal))
            {
                // Hardware1～3: 1本・2本・3本並び、Hardware (その他): 4隅
                AddScrew(tag == "Hardware1" ? ScrewLayout.eScrewLayout1 : tag == "Hardware2" ? ScrewLayout.eScrewLayout2 : tag == "Hardware3" ? ScrewLayout.eScrewLayout3A : ScrewLayout.eScrewLayout4);
                return;
            }
            // Tags starting with Board use the board tree and skip 5 characters; any other tag is
            // treated as lumber and skips 6, e.g. Lumber2 leaves 2.
            bool board = tag.StartsWith("Board", StringComparison.Ordinal);
            TreeView tree = board ? treeViewPineBoardMaterial : treeViewLumberMaterial;
            int number;
            // Without a number after the prefix, as for plain Board or Lumber, only the side tab
            // changes: 0 for boards, 1 for lumber.
            if (!int.TryParse(tag.Substring(board ? 5 : 6), out number))
            {
                SideTabControl.SelectedIndex = board ? 0 : 1;
                return;
            }
            // Sizes are counted across the tree's kinds in order, e.g. with two sizes under the
            // first kind, number 3 is the first size of the second kind; a number out of range
            // gives null and nothing is added.
            StandardTreeViewItem size = tree.Items.OfType<StandardTreeViewItem>().SelectMany(kind => kind.Items.OfType<StandardTreeViewItem>()).ElementAtOrDefault(number - 1);
            if (size == null) return;
            // 選び直しでなくても (別のツリーで選んだ後でも) 追加する部品をこの寸法にする
            size.IsSelected = true;
            TabStandard.Header = Properties.Resources.mainmenuTISetAddObj;
            UpdatePropertyPanel(tree);
            OnSelectObjectTabClick(sender, e);
            AddStandardObjectToScene(sender, e);
        }

        /// <summary>
        /// ネジを加える: 選択中の部材の上面 (無ければ視点の中心の床の上) に配置 layout で置き、それだけを選んで移動モードにし、
        /// ネジタブを開いて元に戻すに記録する (コメントを加える時と同じ)
        /// </summary>
        private void AddScrew(ScrewLayout layout)
        {
            if (!CanEdit())
                return;
            ScrewObject screw = new ScrewObject();
            screw.SetHDC(deviceContext);
            screw.ScrewLayout = layout;
            // The screw goes on the first selected part whose Criteria flag is set; other selected
            // parts are ignored.
            SceneObject part = m_SelectedObjects.FirstOrDefault(o => o.Criteria);
            if (part != null)
            {
                screw.PlaceOn(part);
            }
            else
            {
                // Without such a part the screw stands at the view centre's X and Z, raised by
                // half its height.
                screw.Location = new Vector3((float)m_Camera.vCenter.X, screw.Size.Y / 2f, (float)m_Camera.vCenter.Z);
            }
            // The layer follows the part the screw sits on, otherwise the current layer.
            screw.Layer = part != null ? part.Layer : GetCurrentLayer();
            m_Sound.Play(SoundType.SoundTypeDim);
            // earOutliner is selected before the screw is added and becomes the only selection.
            earOutliner.IsSelected = true;
            AddAsOnlySelection(screw);
        }

        /// <summary>
        /// ネジタブの入力を選択中のネジに: 配置 (ScrewAlign)、長さ (comboBox_ScrewLength の Tag、m)、ネジ穴の位置 (nud_ScrewPosition、mm、
        /// RefreshSelectionControls と同じく ScrewPosition の符号を変えた値)、線の種類と太さ、距離の表示。
        /// 選択を映す時 (RefreshSelectionControls) ではなく、操作した時だけ (元に戻す記録も)
        /// </summary>
        private void OnScrewPropertyChanged(object sender, RoutedEventArgs e)
        {
            // A null selection list counts as empty, and selected parts that aren't screws are
            // ignored.
            List<ScrewObject> screws = m_SelectedObjects == null ? new List<ScrewObject>() : m_SelectedObjects.OfType<ScrewObject>().ToList();
            if (sender == nud_ScrewPosition)
            {
                // The position label follows the spinner even when nothing is applied; the spinner
                // value is divided by 1000 for the formatter, e.g. 12 becomes 0.012.
                Lb_ScrewPosition.Text = UnitConverter.f2mmStrFullmm((float)nud_ScrewPosition.Value / 1000f);
            }
            FrameworkElement input = sender as FrameworkElement;
            // A change counts only while the control has mouse capture or keyboard focus, so
            // values set by code when the selection is shown are not written back into the screws.
            if (screws.Count == 0 || input == null || !(input.IsMouseCaptureWithin || input.IsKeyboardFocusWithin))
            {
                return;
            }
            foreach (ScrewObject screw in screws)
            {
                // Only the sender's own property is written to each screw. A combo at -1 changes
                // nothing, and the length comes from the item's Tag parsed with the invariant
                // culture. The position is negated, e.g. 12 gives -0.012, and line width index i
                // gives (i+1)×0.5, e.g. index 2 gives 1.5.
                if (sender == ScrewAlign && ScrewAlign.SelectedIndex >= 0)
                    screw.ScrewLayout = (ScrewLayout)ScrewAlign.SelectedIndex;
                else if (sender == comboBox_ScrewLength && comboBox_ScrewLength.SelectedItem is ComboBoxItem length)
                    screw.ScrewLength = float.Parse(length.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                else if (sender == nud_ScrewPosition && (nud_ScrewPosition.IsMouseCaptureWithin || nud_ScrewPosition.IsKeyboardFocusWithin))
                    screw.ScrewPosition = -(float)nud_ScrewPosition.Value / 1000f;
                else if (sender == ScrewLinePattern && ScrewLinePattern.SelectedIndex >= 0)
                    screw.LinePattern1 = ScrewLinePattern.SelectedIndex;
                else if (sender == ScrewLinePattern2 && ScrewLinePattern2.SelectedIndex >= 0)
                    screw.LinePattern2 = ScrewLinePattern2.SelectedIndex;
                else if (sender == ScrewLineWidth && ScrewLineWidth.SelectedIndex >= 0)
                    screw.LineWidth = (ScrewLineWidth.SelectedIndex + 1) * 0.5f;
                else if (sender == checkBox_ScrewDimension)
                    screw.DispDimension = checkBox_ScrewDimension.IsChecked == true;
            }
            // One commit covers the change across all selected screws.
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// ネジの色: 見本 (btnScrewCol01～03) はその色、今の色 (btnScrewCol00) は色ダイアログで選んだ色を選択中のネジに
        /// </summary>
        private void OnScrewColorClick(object sender, RoutedEventArgs e)
        {
            // A swatch copies the gallery's SelectedColor into ObjectColor. The current-colour
            // button opens the colour dialog instead, and cancelling it applies nothing.
            if (sender != btnScrewCol00)
            {
                m_ScrewColorGallary.ObjectColor = m_ScrewColorGallary.SelectedColor;
            }
            else if (!m_ScrewColorGallary.ShowColorDialog(sender, e))
            {
                return;
            }
            ApplyLineColor(m_ScrewColorGallary.ObjectColor);
        }

        /// <summary>
        /// 写真の文字の色: 見本 (btnTextCol01～03) はその色、今の色 (btnTextCol00) は色ダイアログで選んだ色を選択中の写真に
        /// </summary>
        private void OnTextColorClick(object sender, RoutedEventArgs e)
        {
            // Picture text colour follows the same pattern as the screw colour.
            if (sender != btnTextCol00)
            {
                m_PictureForeColorGallary.ObjectColor = m_PictureForeColorGallary.SelectedColor;
            }
            else if (!m_PictureForeColorGallary.ShowColorDialog(sender, e))
            {
                return;
            }
            ApplyPictureForeColor(m_PictureForeColorGallary.ObjectColor);
        }

        private void OnCloseSidePanelClick(object sender, RoutedEventArgs e)
        {
            OnPanelToggleClick(sender, e);
        }

        /// <summary>規格材の検索: 名前に文字列を含む項目だけを表示する</summary>
        private void StandardSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only the top-level items of each tree are filtered, and their children show with
            // their parent. An empty key shows everything; matching is case-insensitive on Title,
            // or else on the Header's text.
            string key = StandardSearchTextBox.Text;
            foreach (TreeView tree in new[] { treeViewPineBoardMaterial, treeViewLumberMaterial, treeViewPlywoodMaterial, treeViewCylinderMaterial, HardwareTreeView, treeViewRoundBoardMaterial })
                foreach (TreeViewItem item in tree.Items.OfType<TreeViewItem>())
                    item.Visibility = key.Length == 0 || ((item as StandardTreeViewItem)?.Title ?? item.Header?.ToString() ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The side search box is mirrored into StandardSearchTextBox, whose TextChanged does
            // the filtering.
            StandardSearchTextBox.Text = SearchTextBox.Text;
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the box, and through the mirror that clears the filter too.
            if (e.Key == Key.Escape)
                SearchTextBox.Text = "";
        }

        private void SearchCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // -1 is clamped to 0, and the combo index is used directly as the tab index.
            SideTabControl.SelectedIndex = Math.Max(0, SearchCategoryComboBox.SelectedIndex);
        }

        /// <summary>規格材のタブを選んだ: そのツリーを追加・編集の対象に (種類ボタン OnModelTypeButtonClick と同じ)。金物のツリーは規格材ではない。最初の表示で選ばれるタブ (起動時の種類の材木) は選んだのではない</summary>
        private void SideTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TreeView tree = (SideTabControl.SelectedItem as TabItem)?.Content as TreeView;
            // SelectionChanged bubbles up from selectors inside the tabs, so only the tab
            // control's own change counts. RemovedItems is empty for the very first selection, so
            // the startup tab is not treated as a choice.
            if (e.OriginalSource == sender && e.RemovedItems.Count > 0 && tree != HardwareTreeView)
                UpdatePropertyPanel(tree);
        }

        private void SearchSortComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshCurrentView();
        }

        private void OnShowHiddenClick(object sender, RoutedEventArgs e)
        {
            UpdateHistoryVisibility();
        }

        private void OnShowLockedClick(object sender, RoutedEventArgs e)
        {
            UpdateHistoryVisibility();
        }

        private void OnShowGroupedClick(object sender, RoutedEventArgs e)
        {
            OnGroupCriteriaToggled(sender, e);
        }

        private void ModelListTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes bubbling up from selectors inside the tabs are ignored.
            if (e.OriginalSource == sender)
                RefreshCurrentView();
        }

        private void OnModelItemButtonClick(object sender, RoutedEventArgs e)
        {
            RefreshCurrentView();
        }

        private void OnItemModeClick(object sender, RoutedEventArgs e)
        {
            RefreshCurrentView();
        }

        private void OnModelMoveUpClick(object sender, RoutedEventArgs e)
        {
            MoveLayerUp(sender, e);
        }

        private void OnModelMoveDownClick(object sender, RoutedEventArgs e)
        {
            MoveLayerDown(sender, e);
        }

        private void OnModelLockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(true);
        }

        private void OnModelUnlockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(false);
        }

        #endregion

        #region 材料 (規格材・画像材料)

        /// <summary>
        /// 材質 (テクスチャ番号) の選択: Apply Material (ApplyMaterialSelection) が選んだ種類に、Add Standard Material
        /// (AddNewStandardMaterial) が新しい種類に使う。種類を選ぶと UpdatePropertyPanel がその材質を選ぶので、ここでは部品を作り直さない
        /// </summary>
        private void ObjectMaterialComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ObjectColorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnObjectColorGallerySelectionChanged(sender, e);
        }

        private void OnMaterialEditClick(object sender, RoutedEventArgs e)
        {
            ApplyMaterialSelection(sender, e);
        }

        private void OnMaterialDeleteClick(object sender, RoutedEventArgs e)
        {
            // With no active tree or no selected item, nothing is removed.
            TreeView tree = GetActiveTreeView();
            TreeViewItem item = tree?.SelectedItem as TreeViewItem;
            if (item == null) return;
            // The item is removed from its own parent: a parent TreeViewItem, or the tree itself
            // for a top-level item.
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(item) ?? tree;
            parent.Items.Remove(item);
            stageChange = true;
        }

        private void MaterialTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Adding is enabled only while the name box has text; whitespace counts as text.
            standardAddMaterialButton.IsEnabled = txtStandardName.Text.Length > 0;
        }

        /// <summary>グループを選んだ: 登録する部品はそのグループへ (materialName)。新しいグループは名前を入れる</summary>
        private void StandardGroupCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A non-string item clears the group name.
            materialName.Text = StandardGroupCombo.SelectedItem as string ?? "";
        }

        private void ImageColorGallery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnColorGallerySelectionChanged(sender, e);
        }

        private void OnImageColorClick(object sender, RoutedEventArgs e)
        {
            OnPickColorClick(sender, e);
        }

        private void OnImageRepeatChecked(object sender, RoutedEventArgs e)
        {
            OnScaleSettingClick(sender, e);
        }

        private void OnImageAlignChecked(object sender, RoutedEventArgs e)
        {
            OnPlacementSettingClick(sender, e);
        }

        private void OnImageApplyClick(object sender, RoutedEventArgs e)
        {
            ApplyScaleAndLocation();
        }

        private void OnImageAddMaterialClick(object sender, RoutedEventArgs e)
        {
            OnAddMaterialClick(sender, e);
        }

        #endregion

        #region 入力欄

        /// <summary>マウスが入ったら入力欄を選択状態にして、ホイールやキーで値を変えられるようにする</summary>
        private void OnTextBoxMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as TextBox)?.Focus();
            // Focus comes first so that select-all acts on the focused box; a sender that isn't a
            // TextBox is not focused.
            OnTextBoxSelectAll(sender, e);
        }

        private void OnInputMouseEnter(object sender, MouseEventArgs e)
        {
            OnTextBoxMouseEnter(sender, e);
        }

        private void OnItemButtonMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as UIElement)?.Focus();
        }

        private void OnRadioMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as UIElement)?.Focus();
        }

        /// <summary>数値入力欄: 数字と編集キー以外は受け付けない</summary>
        private void NumericTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled swallows the key, so only keys IsNumericKey accepts reach the box.
            e.Handled = !IsNumericKey(e.Key, false);
        }

        /// <summary>小数の入力欄: 小数点とマイナスも受け付ける</summary>
        private void DecimalTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = !IsNumericKey(e.Key, true);
        }

        private void DiyTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DecimalTextBox_PreviewKeyDown(sender, e);
        }

        private void ThicknessTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DecimalTextBox_PreviewKeyDown(sender, e);
        }

        private static bool IsNumericKey(Key key, bool withDecimal)
        {
            // Top-row and keypad digits, plus the editing and arrow keys listed, pass in both
            // modes; the period and minus keys, main and keypad, pass only in decimal mode.
            if ((key >= Key.D0 && key <= Key.D9) || (key >= Key.NumPad0 && key <= Key.NumPad9)) return true;
            if (key == Key.Back || key == Key.Delete || key == Key.Tab || key == Key.Enter || key == Key.Left || key == Key.Right
                || key == Key.Up || key == Key.Down || key == Key.Home || key == Key.End) return true;
            return withDecimal && (key == Key.OemPeriod || key == Key.Decimal || key == Key.OemMinus || key == Key.Subtract);
        }

        #endregion

        #region 角度切断・丸め

        private void CutAngleSpinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Each control copies the other's new value only when it differs, so the two don't
            // keep raising ValueChanged at each other; the null checks cover a control that
            // doesn't exist yet.
            if (CutAngleSlider != null && CutAngleSlider.Value != e.NewValue)
                CutAngleSlider.Value = e.NewValue;
        }

        private void CutAngleSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CutAngleSpinner != null && CutAngleSpinner.Value != e.NewValue)
                CutAngleSpinner.Value = e.NewValue;
        }

        private void OnCutAngleResetClick(object sender, RoutedEventArgs e)
        {
            // Reset and the ±1 buttons change only the slider, and the spinner follows through the
            // sync handlers.
            CutAngleSlider.Value = 0;
        }

        private void OnCutAngleMinusClick(object sender, RoutedEventArgs e)
        {
            CutAngleSlider.Value -= 1;
        }

        private void OnCutAnglePlusClick(object sender, RoutedEventArgs e)
        {
            CutAngleSlider.Value += 1;
        }

        /// <summary>角度の適用: 選んだ辺 (切る側のボタンかハンドルの操作 1～4、なければ 1) の切断角度の入力欄に値を入れて、切断モードの入力処理に渡し、元に戻せるように記録する</summary>
        private void OnCutAngleApplyClick(object sender, RoutedEventArgs e)
        {
            // Nothing is applied without a target.
            if (targetObjects.Count == 0) return;
            // Operation 1 to 4 picks the X, Y, Z or D angle box, and any other value falls back to
            // the X box, e.g. Operation 3 writes into InDim1Ct_Z.
            TextBox box = new[] { InDim1Ct_X, InDim1Ct_Y, InDim1Ct_Z, InDim1Ct_D }[modelingState.Operation >= 1 && modelingState.Operation <= 4 ? modelingState.Operation - 1 : 0];
            // The slider value is written as text so that it goes through the same path as typed
            // input.
            box.Text = CutAngleSlider.Value.ToString();
            ApplyCutAngleInput(true, box);
            CommitModelState(false);
        }

        private void OnCutExecuteClick(object sender, RoutedEventArgs e)
        {
            OnCutAngleApplyClick(sender, e);
        }

        private void OnCutCancelClick(object sender, RoutedEventArgs e)
        {
            OnSelectMoveModeClick(sender, e);
        }

        private void OnCutPreviewClick(object sender, RoutedEventArgs e)
        {
            // Preview only mirrors the toggle onto the ribbon's cut button.
            Ribbon_Btn_Cut.IsChecked = ((ToggleButton)sender).IsChecked == true;
        }

        private void OnCutSideChecked(object sender, RoutedEventArgs e)
        {
            // Side B sets Operation 2 and any other sender 1; OnCutAngleApplyClick uses this value
            // to pick the box.
            modelingState.Operation = sender == CutSideBToggle ? 2 : 1;
        }

        private void OnShowCutEdgesClick(object sender, RoutedEventArgs e)
        {
            outlineCheckBox.IsChecked = ShowCutEdgesCheckBox.IsChecked == true;
            OnOutlineToggled(sender, e);
        }

        private void CutWidthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each cut combo fills one box, width X, depth Y, shape Z or angle D, and runs the cut
            // input on it.
            ApplyComboValue(CutWidthComboBox, InDim1Ct_X, () => ApplyCutAngleInput(true, InDim1Ct_X));
        }

        private void CutDepthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutDepthComboBox, InDim1Ct_Y, () => ApplyCutAngleInput(true, InDim1Ct_Y));
        }

        private void CutAngleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutAngleComboBox, InDim1Ct_D, () => ApplyCutAngleInput(true, InDim1Ct_D));
        }

        private void CutShapeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutShapeComboBox, InDim1Ct_Z, () => ApplyCutAngleInput(true, InDim1Ct_Z));
        }

        private void OnNoColorClick(object sender, RoutedEventArgs e)
        {
            OnSetDefaultObjectColorClick(sender, e);
        }

        /// <summary>全辺の丸め: チェックすると選択部材の四つの角を一番大きい角の半径にそろえ、チェックの間は角の数値入力 (ApplyRoundInput) が四つの角にあたる</summary>
        private void OnRoundAllEdgesClick(object sender, RoutedEventArgs e)
        {
            // This works only while the box is checked and there is a target, and only the first
            // target changes.
            if (RoundAllEdgesCheckBox.IsChecked != true || targetObjects.Count == 0) return;
            SceneObject target = targetObjects[0];
            // The radius is the largest of the four corners, then capped at half the shorter of
            // Size.X and Size.Z. For example, corners 0.005, 0.03, 0 and 0.01 on a 0.3 by 0.04
            // part all become 0.02.
            float radius = Math.Max(Math.Max(target.GetRoundSize(0), target.GetRoundSize(1)), Math.Max(target.GetRoundSize(2), target.GetRoundSize(3)));
            // 同じ端の二つの角の和が幅を超えないように、いったん 0 にしてからそろえる
            for (int corner = 0; corner < 4; corner++) target.SetRoundSize(corner, 0f);
            for (int corner = 0; corner < 4; corner++) target.SetRoundSize(corner, Math.Min(radius, Math.Min(target.Size.X, target.Size.Z) / 2f));
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void RoundRadiusComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each round combo fills one round box and applies it through ApplyRoundInput.
            ApplyComboValue(RoundRadiusComboBox, InDim1Rd_D, () => ApplyRoundInput(true, InDim1Rd_D));
        }

        private void RoundEdgeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundEdgeComboBox, InDim1Rd_X, () => ApplyRoundInput(true, InDim1Rd_X));
        }

        private void RoundCornerComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundCornerComboBox, InDim1Rd_Y, () => ApplyRoundInput(true, InDim1Rd_Y));
        }

        private void RoundStyleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundStyleComboBox, InDim1Rd_Z, () => ApplyRoundInput(true, InDim1Rd_Z));
        }

        private void RoundSegmentsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void RoundScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // A negative left margin shifts the options panel left by the scroll value.
            RoundOptionsPanel.Margin = new Thickness(-e.NewValue, 0, 0, 0);
        }

        /// <summary>コンボの選択値を入力欄に入れて、選択部材にその欄の入力処理を行い、元に戻せるように記録する</summary>
        private void ApplyComboValue(ComboBox combo, TextBox box, Action apply)
        {
            object item = combo.SelectedItem;
            // With no selected item, no box or no target, nothing is applied or committed.
            if (item == null || box == null || targetObjects.Count == 0) return;
            // A ComboBoxItem gives its Content's text, and any other item gives its ToString.
            box.Text = (item as ComboBoxItem)?.Content?.ToString() ?? item.ToString();
            apply();
            CommitModelState(false);
        }

        #endregion

        #region ポリゴン

        private void OnPolygonEditClick(object sender, RoutedEventArgs e)
        {
            PolygonOptionsExpander.IsExpanded = ((ToggleButton)sender).IsChecked == true;
        }

        private void OnPolygonApplyClick(object sender, RoutedEventArgs e)
        {
            AddStandardObjectToScene(sender, e);
        }

        private void OnPolygonCancelClick(object sender, RoutedEventArgs e)
        {
            ResetModelingState(sender, e);
        }

        private void OnPolygonClosedClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void PolygonTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes bubbling up from selectors inside the tabs are ignored.
            if (e.OriginalSource == sender)
                RefreshCurrentView();
        }

        private void OnPolygonPointsApplyClick(object sender, RoutedEventArgs e)
        {
            OnPolygonApplyClick(sender, e);
        }

        private void OnPolygonSnapClick(object sender, RoutedEventArgs e)
        {
            // Polygon snap writes into guideCheckBox, the same box the snap toggles set.
            guideCheckBox.IsChecked = PolygonSnapCheckBox.IsChecked == true;
            OnEnabledToggled(sender, e);
        }

        private void OnPolygonShowPointsClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnPolygonShowEdgesClick(object sender, RoutedEventArgs e)
        {
            outlineCheckBox.IsChecked = PolygonShowEdgesCheckBox.IsChecked == true;
            OnOutlineToggled(sender, e);
        }

        private void OnPolygonFillClick(object sender, RoutedEventArgs e)
        {
            // Checked selects style 0 and unchecked style 1, the reverse of the wireframe toggle.
            drawStyleComboBox.SelectedIndex = PolygonFillCheckBox.IsChecked == true ? 0 : 1;
        }

        #endregion

        #region 部材一覧 (切り出し) の画面

        /// <summary>押した部品 (m_selectedCutPart) をポインタに合わせて動かす。m_drag と m_drugStart (ウィンドウ基準) は OnCutCanvasMouseDown が置く</summary>
        private void ViewportCanvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            CutPartsControl parts = m_selectedCutPart as CutPartsControl;
            // Nothing moves unless a drag is on and the pressed part is a CutPartsControl.
            if (!m_drag || parts == null) return;
            // If the button was released without the up event arriving here, the drag ends on the
            // next move.
            if (e.LeftButton != MouseButtonState.Pressed) { m_drag = false; return; }
            // The pointer is read relative to the window, like m_drugStart, and the part moves by
            // the change since the last event. Storing the new point each time keeps the steps
            // incremental, e.g. moves of 5 and then 3 pixels shift the part 8.
            Point mouse = e.GetPosition(null);
            Canvas.SetLeft(parts, Canvas.GetLeft(parts) + mouse.X - m_drugStart.X);
            Canvas.SetTop(parts, Canvas.GetTop(parts) + mouse.Y - m_drugStart.Y);
            m_drugStart = mouse;
        }

        /// <summary>離した所 (部品の左上) で部品を置く (別の板に移す、または元の板にスナップする)</summary>
        private void ViewportCanvas_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CutPartsControl parts = m_selectedCutPart as CutPartsControl;
            // Move gets the pointer in cutSheetCanvas coordinates and the part's current Canvas
            // position; m_drag is cleared either way.
            if (parts != null && m_drag)
                cutSheetCad.Move(parts, e.GetPosition(cutSheetCanvas), new Point(Canvas.GetLeft(parts), Canvas.GetTop(parts)));
            m_drag = false;
        }

        private void ViewportCanvas_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A right press records the part under the pointer, giving the context-menu commands a
            // part to act on.
            m_pressedCutPart = cutSheetCad.SearchElement(e.GetPosition(cutSheetCanvas));
        }

        /// <summary>右クリックメニュー「コメント」: 右クリックで選んだ板の上にコメントを入れて編集を始める</summary>
        private void OnCutCommentClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.AddComment();
        }

        /// <summary>右クリックメニュー「改ページ」: 右クリックで選んだ板の上で印刷のページを改める</summary>
        private void OnCutNewPageClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.AddNewPage();
        }

        #endregion

        #region レイヤー一覧

        private void ObjectListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OnObjectRenameClick(sender, e);
        }

        private void OnObjectRenameClick(object sender, RoutedEventArgs e)
        {
            (LayerList_List.SelectedItem as LayerListItem)?.Focus();
        }

        private void OnObjectDeleteClick(object sender, RoutedEventArgs e)
        {
            // Deleting goes through the layer minus button's command, with that button passed as
            // sender.
            RelayLayerCommand(Button_LayerMinus, e);
        }

        private void OnObjectLockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(true);
        }

        private void OnObjectUnlockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(false);
        }

        private void SetSelectedLayerLocked(bool locked)
        {
            LayerListItem item = LayerList_List.SelectedItem as LayerListItem;
            // Without a selected layer nothing changes; otherwise the item is passed to
            // OnLayerLockedChanged as the sender of the change.
            if (item == null) return;
            item.IsLocked = locked;
            OnLayerLockedChanged(item, EventArgs.Empty);
        }

        private void OnObjectUngroupClick(object sender, RoutedEventArgs e)
        {
            OnUngroupClick(sender, e);
        }

        private void OnObjectListClearClick(object sender, RoutedEventArgs e)
        {
            // Index -1 clears the selection.
            LayerList_List.SelectedIndex = -1;
        }

        private void OnObjectMoveTopClick(object sender, RoutedEventArgs e)
        {
            // The layer moves up one step at a time until it reaches the top; a step that leaves
            // the index unchanged ends the loop, so a refused move can't loop forever.
            while (LayerList_List.SelectedIndex > 0)
            {
                int before = LayerList_List.SelectedIndex;
                MoveLayerUp(sender, e);
                if (LayerList_List.SelectedIndex == before) break;
            }
        }

        private void OnObjectMoveBottomClick(object sender, RoutedEventArgs e)
        {
            // Moving to the bottom works the same way, one step down at a time, and stops when a
            // step leaves the index unchanged.
            while (LayerList_List.SelectedIndex >= 0 && LayerList_List.SelectedIndex < LayerList_List.Items.Count - 1)
            {
                int before = LayerList_List.SelectedIndex;
                MoveLayerDown(sender, e);
                if (LayerList_List.SelectedIndex == before) break;
            }
        }

        private void OnObjectListPinClick(object sender, RoutedEventArgs e)
        {
            sidePanel.IsExpanded = true;
            // Pinning keeps the panel expanded and disables it, and unpinning enables it again.
            sidePanel.IsEnabled = ((ToggleButton)sender).IsChecked != true;
        }

        #endregion
    }
}
