/*
 * Handles mouse presses and moves on the OpenGL view (glControl). CanvasMouseDown reads the Space,
 * Z, X and Shift keys, cancels any running guide video and records the press point in
 * axMouseStart. It then either prepares a pan or zoom drag, runs a view or setting icon, or
 * hit-tests the manipulator with axPickMove.HotSelection, which sets axPickMove.Operation for the
 * current ModelingMode. CanvasMouseMove relies on that order: it reads the Operation and anchors
 * the press left behind (axMouseStart, m_mouse_screen, start) to rotate, pan, zoom or drive the
 * manipulator while a button is held, and does hot tracking when no drag applies. Both handlers
 * share pendingCommit, the m_fRuiseki_ fields and ysInputKeyMessage with the rest of MainWindow.
 */
#pragma warning disable 1591

namespace caDiy3D
{
    public partial class MainWindow : Fluent.RibbonWindow, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Runs on every button press over glControl. The order matters: it unlocks input and stops
        /// the guide video first, then resets per-press state and redraws, and only after that
        /// branches by button. The only early return is when ApplyPendingSelection(false) reports
        /// true for a plain left click.
        /// </summary>
        private void CanvasMouseDown(object sender, System.Windows.Forms.MouseEventArgs e )
        {
            /// 3DRender上でマウスダウンイベントが発生

            // クライアント座標系に変換
            System.Drawing.Point pt = new System.Drawing.Point(e.X, glControl.Height - e.Y);
            // Set only inside the plain left-click branch. True means the press was consumed and
            // gives a full-rate redraw near the end. False can instead start a rubber-band area
            // selection.
            bool ret = false;

            // 入力状態をチェック
            bool IsSpaceKeyDown = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Space); 
            bool IsZKeyDown     = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Z);
            bool IsXKeyDown     = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.X);
            // The Only flags need exactly one of Space, Z and X. With Space and Z held together,
            // IsNothingDown, IsOnlySpaceDown and IsOnlyZDown are all false. So neither the
            // hand-cursor branch nor the left-click branch runs, and only the right-button block
            // can still act.
            bool IsNothingDown  = !IsSpaceKeyDown && !IsZKeyDown && !IsXKeyDown;
            bool IsOnlySpaceDown= IsSpaceKeyDown  && !IsZKeyDown && !IsXKeyDown;
            bool IsOnlyZDown    = !IsSpaceKeyDown && IsZKeyDown  && !IsXKeyDown;
            // Shift is read from the WinForms modifier state rather than WPF Keyboard, and is
            // passed as the last argument of every HotSelection call below.
            bool IsShiftKeyDown = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
            
            // 入力ロックを解除
            axInputModeLock.InputModeLock = false;
            // Both lock flags are cleared on every press before any other branch, so even the
            // ApplyPendingSelection early return leaves input unlocked.
            axInputModeLock.InputMode = false;

            // A press while the guide video timer runs cancels the video. It clears the queued key
            // message, the autoplay queue and the autoplay counter, then re-enables the controls
            // that were disabled during playback.
            if (this.tmrGuideVideo.Enabled)
            {// もし、ガイドビデオ再生中ならばドラッグムーブ不可能
                ysInputKeyMessage = "";
                axAutoPlay.ClearAutoPlay();
                m_AutoPlayCount = 0;
                this.tmrGuideVideo.Enabled = false;   // ガイドビデオOFF

                // 有効でなかったボタンを有効化
                this.btnGuideLocked1.IsEnabled = true;
                this.btnGuideLocked2.IsEnabled = true;

                // ビュー切り替え
                bool bCanViewTopBottom = (axRender.viewMode == ViewMode.eViewTop) || (axRender.viewMode == ViewMode.eViewBottom);
                // The four view-switch buttons are enabled only when the current view is top or
                // bottom. Every other view mode leaves them disabled.
                this.btnViewSwitch1.IsEnabled = bCanViewTopBottom;
                this.btnViewSwitch2.IsEnabled = bCanViewTopBottom;
                this.btnViewSwitch3.IsEnabled = bCanViewTopBottom;
                this.btnViewSwitch4.IsEnabled = bCanViewTopBottom;

                // カメラ
                bool CameraFound = false;
                // The camera buttons are enabled if at least one layer list item carries a Camera.
                // Items that are not LayerListItem are skipped by the as-cast null check, and the
                // scan stops at the first camera found.
                foreach (object obj in this.lstLayers.Items)
                {
                    LayerListItem item = obj as LayerListItem;
                    if (item != null && item.Camera != null)
                    {
                        CameraFound = true;
                        break;
                    }
                }
                
                this.btnCamera1.IsEnabled = CameraFound;
                this.btnCamera2.IsEnabled = CameraFound;
                this.btnCamera3.IsEnabled = CameraFound;
                this.btnCamera4.IsEnabled = CameraFound;
            }

            // Cleared on every press, whatever the video state.
            ysInputKeyPushed = false;
            
            /// マウスボタン座標の記憶
            axMouseStart.X = e.X;
            // axMouseStart keeps raw window coordinates with Y growing downward, unlike pt whose Y
            // is flipped (height 600, e.Y 100 gives pt.Y 500). CanvasMouseMove takes axMouseStart
            // minus the current position as its delta.
            axMouseStart.Y = e.Y;
            // Shift の一度きりの適用 (CheckSnapping) は押すたびに戻す
            CheckSnapping = false;
            // An empty rectangle drops any rubber band left from a previous area selection before
            // this press can start a new one.
            axSelection = new System.Drawing.Rectangle();

            /// 再描画
            RenderModelView(RenderMode.RENDER_SCREEN, glControl.Width, glControl.Height, axRender);

            // パン・ズーム操作時はカーソルを手の形にする
            if (e.Button == System.Windows.Forms.MouseButtons.Middle ||
                (IsOnlySpaceDown && e.Button == System.Windows.Forms.MouseButtons.Left) ||
                (IsOnlySpaceDown && e.Button == System.Windows.Forms.MouseButtons.Right) ||
                (IsOnlyZDown && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // OverrideCursor is application-wide in WPF, so the hand cursor stays until
                // something resets it. The four cases match the zoom and pan branches in
                // CanvasMouseMove: Space+right goes to zoom there, and middle or Space+left goes
                // to pan.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
                ResetDrawState();
                // In camera viewing the zoom drag measures from this press (CanvasMouseMove)
                m_mouse_screen = axMouseStart;
            }

            // Plain left click with none of Space, Z or X held. Shift and Ctrl do not block this
            // branch.
            if (IsNothingDown && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // When a pending selection is applied, the handler ends here. No icon, manipulator
                // or selection logic runs, and the only redraw is the one already done above.
                if (this.ApplyPendingSelection(false))
                { return; }

                // クリックポイントを記録
                axXSelection.DrawPoint = new System.Drawing.Point(e.X, e.Y);

                // ビューコントロールが選択済み
                if (axControlIcon.HotIndex > 0 && axRender.ViewingMode != ViewingMode.eViewingCamera)
                {
                    // Hot view icons 1 to 6 call the same handlers as the matching ribbon buttons,
                    // each with a fresh RoutedEventArgs. Any other positive HotIndex falls through
                    // the switch with no action, but it still consumes the click because the
                    // else-if chain ends here. This path is skipped in camera viewing mode.
                    switch (axControlIcon.HotIndex)
                    {
                        case 1: OnZoomAllClick(btnZoomHome, new System.Windows.RoutedEventArgs()); break;
                        case 2: OnZoomInClick(btnZoomIn,  new System.Windows.RoutedEventArgs()); break;
                        case 3: OnZoomOutClick(btnZoomOut, new System.Windows.RoutedEventArgs()); break;
                        case 4: OnZoomFitClick(btnZoomFit, new System.Windows.RoutedEventArgs()); break;
                        case 5: OnViewButtonClick(this.btnViewOption1, new System.Windows.RoutedEventArgs()); break;
                        case 6: OnViewButtonClick(this.btnViewOption2, new System.Windows.RoutedEventArgs()); break;
                    }
                }
                // ビューコントロールのズーム
                else if (axControlIcon.HotControl == ControlIconType.ctrlTypeZoom && axRender.ViewingMode == ViewingMode.eViewingCamera)
                {
                    // Camera-mode zoom icon: both accumulators are zeroed so the drag in
                    // CanvasMouseMove starts from no zoom. m_mouse_screen anchors the drag at the
                    // press point, and the pointer-hiding timer is started.
                    this.axControlIcon.IsControlExecute = true;
                    m_fRuiseki_Wheel = 0.0f;
                    m_fRuiseki_Y = 0.0f;
                    m_mouse_screen = axMouseStart;

                    // マウスポインタ非表示
                    this.tmrHideMousePointer.Enabled = true;
                }
                // サウンドのON-OFF
                else if (this.axControlIcon.HotSetting == SettingIconType.settingTypeSound)
                {
                    //------------------------------------
                    // サウンド機能を切り替え
                    //------------------------------------
                    this.axControlIcon.IsSoundEnable = !this.axControlIcon.IsSoundEnable;
                    // Mute is always the inverse of IsSoundEnable, and the scene renderer's sound
                    // flag and the ribbon's sound toggle (saved at close) follow IsSoundEnable.
                    this.axEffect.IsMute = !this.axControlIcon.IsSoundEnable;
                    this.axSceneRenderer.EffectSound = this.axControlIcon.IsSoundEnable;
                    this.chkSoundOn.IsChecked = this.axControlIcon.IsSoundEnable;
                }
                // 初期化ボタン
                else if (this.axControlIcon.HotSetting == SettingIconType.settingTypeHome)
                {
                    // Home icon: a fresh ViewCamera copies only the viewing mode, distance and
                    // three draw modes from axRender, so every other camera field keeps the
                    // ViewCamera default. fov follows cbCameraFOV: index 0 gives 20, 1 gives 40,
                    // and any other index, including -1 for no selection, gives 65.
                    ViewCamera rcNow = new ViewCamera();
                    rcNow.ViewingMode = axRender.ViewingMode;
                    rcNow.dist = axRender.dist;
                    rcNow.RealPrintFrameMode = axRender.RealPrintFrameMode;
                    rcNow.LayerColorMode = axRender.LayerColorMode;
                    rcNow.SceneDrawMode = axRender.SceneDrawMode;

                    if (this.cbCameraFOV.SelectedIndex == 0)
                    { rcNow.fov = 20.0; }
                    else if (this.cbCameraFOV.SelectedIndex == 1)
                    { rcNow.fov = 40.0; }
                    else
                    { rcNow.fov = 65.0; }
                    
                    this.InitCusorByMode(rcNow);

                }
                // 視点切替
                else if (this.axControlIcon.HotSetting == SettingIconType.settingTypeMode)
                {
                    // The viewpoint icon flips IsFigureMode first, and the branch below reads the
                    // new value.
                    this.axControlIcon.IsFigureMode = !this.axControlIcon.IsFigureMode;

                    // Starts from a copy of the current axRender camera, so fields not changed
                    // below keep their current values.
                    ViewCamera rcNow = new ViewCamera(axRender);

                    if(!this.axControlIcon.IsFigureMode)
                    {
                        // Leaving figure mode clears the whole selection and every Hot flag, and
                        // also resets the last-hot index and icon. This keeps hot tracking from
                        // holding stale references when the camera changes.
                        foreach (SceneObject obj in this.axDrawObjectSelection)
                        {   obj.Selected = false; }
                        this.axDrawObjectSelection.Clear();
                        
                        foreach (SceneObject drawObj in this.axDrawObjectList)
                        {
                            drawObj.Hot = false;
                        }
                        this.nLastHotIndex = 0;
                        this.m_LastHotIcon = null;
                        RefreshSelectionControls();

                        rcNow.viewMode = ViewMode.eViewPerspective;
                        // The center is read, its Y set to 0 and written back, so the view looks
                        // at ground level under the previous center.
                        var dTmp = rcNow.vCenter;
                        dTmp.Y = 0.0;
                        rcNow.vCenter = dTmp;
                        rcNow.dist = 10.0;
                        rcNow.phai = 8.0;
                        // With perspective, distance 10 and phai 8, Position() recomputes the
                        // camera before InitCusorByMode applies it. The mode is then switched to
                        // camera viewing with fov 65, and Position() runs again before the final
                        // InitCusorByMode below.
                        rcNow.Position();

                        this.InitCusorByMode(rcNow);

                        rcNow.ViewingMode = ViewingMode.eViewingCamera;
                        rcNow.fov = 65.0;
                        rcNow.Position();
                    }
                    else
                    {
                        // Entering figure mode: the copied camera is applied at fov 20, then
                        // changed to eye viewing at distance 15, which the call after this if/else
                        // applies.
                        rcNow.fov = 20.0;
                        this.InitCusorByMode(rcNow);
                        rcNow.ViewingMode = ViewingMode.eViewingEye;
                        rcNow.dist = 15.0;
                    }
                    
                    // Runs for both toggle directions and applies the last state of rcNow.
                    this.InitCusorByMode(rcNow);

                }
                // コントロールを持つアイコン
                else if (axControlIcon.HotControl > 0)
                {
                    // An icon that owns a drag control marks the control as running and anchors
                    // m_mouse_screen at the press. While the button is held, CanvasMouseMove
                    // measures deltas from this anchor and warps the pointer back to it.
                    this.axControlIcon.IsControlExecute = true;
                    m_mouse_screen = axMouseStart;
                    this.RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, false);
                }
                // ロゴジャンプ
                else if (axAppLogo.IsHot)
                {
                    // Runs only when no view, setting or control icon took the click.
                    axAppLogo.Jump();
                }
                // エリア選択モード
                else if (this.AreaSelect.IsChecked == true)
                {
                    // The checkbox area selection stores start in the flipped pt coordinates,
                    // which is the same space CanvasMouseMove compares against when it sizes the
                    // rubber band.
                    start.X = pt.X;
                    start.Y = pt.Y;

                    axPickMove.Mode = ModelingMode.eModelingAreaSelect;
                }
                else if (axRender.ViewingMode == ViewingMode.eViewingCamera)
                {
                    // 視点移動

                }
                else
                {
                    // Outside the dimension and protractor tools, if any scene object is Hot and
                    // the selection bar is enabled, the bar opens from zero opacity. This is
                    // driven by tiAnimationPath at a 300 ms interval, and the pick logic below
                    // still runs afterwards.
                    if (this.axPickMove.Mode != ModelingMode.eModelingDimension &&
                        this.axPickMove.Mode != ModelingMode.eModelingProtractor)
                    {
                        bool TopObjectHot = false;

                        // ホットオブジェクトを探す
                        foreach (SceneObject drawObj in this.axDrawObjectList)
                        {
                            if (drawObj.Hot)
                            {
                                TopObjectHot = true;
                                break;
                            }
                        }
                        
                        if (TopObjectHot && this.axXSelection.IsEnabled)
                        {
                            axXSelection.DrawOpacity = 0;
                            this.axXSelection.IsVisibled = true;
                            axXSelection.IsOpning = true;
                            this.tiAnimationPath.Interval = 300;
                            this.tiAnimationPath.Enabled = true;
                        }
                    }


                    // 選択がない場合の判定
                    if ((this.axPickMove.Mode == ModelingMode.eModelingNon || this.axDrawObjectSelection.Count == 0) &&
                        this.axPickMove.Mode != ModelingMode.eModelingDimension &&
                        this.axPickMove.Mode != ModelingMode.eModelingProtractor &&
                        this.axPickMove.Mode != ModelingMode.eModelingComment)
                    {
                        // A plain pick happens when nothing is selected or no tool mode is active,
                        // except in the dimension, protractor and comment modes. Because Count 0
                        // always lands here for the other modes, every mode branch below can read
                        // axDrawObjectSelection[0].
                        this.ysInputKeyMessage = "";
                        ret = ModelSelection(pt);
                    }

                    /// mode毎に処理を変更してく
                    // 移動モードの判定
                    else if (this.axPickMove.Mode == ModelingMode.eModelingMove)
                    {
                        //------------------------------------
                        // 移動選択中はホットトラッキングをON
                        //------------------------------------
                        if (this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                        
                            // HotSelection has just set Operation for the handle under the
                            // pointer. 13 and 14 start the modeling animation timer, values below
                            // 10 start a translate, and everything else becomes a ManiLocate
                            // index.
                            if (this.axPickMove.Operation == 13)
                            {
                                this.tmrAutoPlayA.Enabled = true;   // 軸回転になるためモデリングアニメーションをONにする
                            }
                            else if (this.axPickMove.Operation == 14)
                            {
                                this.tmrAutoPlayA.Enabled = true;   // 全体回転になるためモデリングアニメーションをONにする
                            }
                            else if (this.axPickMove.Operation < 10)
                            {
                                // Starting a translate records the handle location and operation,
                                // resets the move amount and its three text fields to a zero
                                // length, and enables the three numeric-entry buttons.
                                this.ysManipLocation = this.axPickMove.Location;
                                this.m_ButtonDowned.Location = this.axPickMove.Location;
                                this.ysManipulateMove_Operation = this.axPickMove.Operation;
                                this.ysManipulateMove_Move = 0.0f;
                                this.ntbManipulationMove.Text = UnitConverter.f2mmStrFullmm(0.0f);
                                this.ntbManipulationMoveX.Text = UnitConverter.f2mmStrFullmm(0.0f);
                                this.ntbManipulationMoveY.Text = UnitConverter.f2mmStrFullmm(0.0f);
                                this.btnManipulationMove.IsEnabled = true;
                                this.btnManipulationMoveX.IsEnabled = true;
                                this.btnManipulationMoveY.IsEnabled = true;
                                if (this.axPickMove.Operation <= 3)
                                {
                                    // For Operations 1 to 3 the readout is blanked in certain view
                                    // modes. For example, Operation 2 in the top view gives an
                                    // empty string, while Operation 2 in perspective shows a zero
                                    // length through the csr format unless the first selected
                                    // object is a comment.
                                    if ((this.axPickMove.Operation == 3 && (this.axRender.viewMode == ViewMode.eViewLeft || this.axRender.viewMode == ViewMode.eViewRight))
                                        || (this.axPickMove.Operation == 2 && (this.axRender.viewMode == ViewMode.eViewTop || this.axRender.viewMode == ViewMode.eViewBottom))
                                        || (this.axPickMove.Operation == 1 && (this.axRender.viewMode == ViewMode.eViewPerspective || this.axRender.viewMode == ViewMode.eViewBack))
                                        )
                                    {
                                        this.axPickMove.Infomation = "";
                                    }
                                    else if(this.axDrawObjectSelection[0].ModelType != ModelType.eModelTypeComment)
                                    {
                                        this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                                 UnitConverter.f2mm(0.0f));
                                    }
                                    else
                                    {
                                        this.axPickMove.Infomation = "";
                                    }
                                }

                            }
                            else
                            {
                                // Operations of 10 and above, other than 13 and 14, become
                                // ManiLocate by subtracting 10. For example, 12 gives ManiLocate
                                // 2.
                                this.axPickMove.ManiLocate = this.axPickMove.Operation - 10;
                            }
                            ret = true;

                            // After any manipulator hit in move mode, every scene object, not only
                            // the selected ones, rebuilds its world vertices.
                            foreach (SceneObject drawObj in this.axDrawObjectList)
                            { drawObj.SetWorldVertex();}

                        }
                        else
                        {
                            // A click that misses the manipulator falls back to a normal pick,
                            // which can change or clear the selection.
                            ret = ModelSelection(pt);
                        }
                    }

                    // 平面回転の場合の判定
                    else if (this.axPickMove.Mode == ModelingMode.eModelingRotFix)
                    {
                        if (this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                            // Operations below 10 rotate at once on click. RotateSelected(10,
                            // Operation) runs nine times with a render after each step, so the
                            // turn is shown in stages, and pendingCommit marks the result to be
                            // committed.
                            if (this.axPickMove.Operation < 10)
                            {
                                // 回転音
                                this.axEffect.Play(SoundType.SoundTypeWind);
                                // 回転する
                                for (int i = 0; i < 9; i++)
                                {
                                    this.RotateSelected(10, this.axPickMove.Operation);
                                    this.RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, true);
                                }
                                this.pendingCommit = true;
                            }
                            else
                            {
                                // Same rule as in move mode: Operation 10 and above becomes
                                // ManiLocate by subtracting 10.
                                this.axPickMove.ManiLocate = this.axPickMove.Operation - 10;
                            }
                            ret = true;
                        }
                        else
                        {
                            ret = ModelSelection(pt);
                        }
                    }

                    // 自由回転の場合の判定
                    else if (this.axPickMove.Mode == ModelingMode.eModelingRotFree)
                    {
                        if (this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                            // Operations 1 to 6 prepare a free drag rotation. They reset the
                            // rotation readouts and amount, enable the three rotation-entry
                            // buttons, and let RotCircleSearch locate the pointer on the rotation
                            // circle for the drag that follows.
                            if (this.axPickMove.Operation < 7)
                            {
                                this.axPickMove.Infomation = global::App.Strings.StringTable.dds();
                                this.ysManipulateRot_Move = 0.0f;
                                this.ntbManipulationRotSpin.Text = global::App.Strings.StringTable.dds();
                                this.ntbManipulationRotX.Text = global::App.Strings.StringTable.dds();
                                this.ntbManipulationRotY.Text = global::App.Strings.StringTable.dds();
                                this.btnManipulationRotSpin.IsEnabled = true;
                                this.btnManipulationRotX.IsEnabled = true;
                                this.btnManipulationRotY.IsEnabled = true;

                                this.RotCircleSearch(pt);
                            }
                            else if (this.axPickMove.Operation < 10)
                            {
                                // 回転音
                                this.axEffect.Play(SoundType.SoundTypeWind);

                                // モデルのアニメーション無効
                                foreach (SceneObject drawObj in this.axDrawObjectSelection)
                                {
                                    drawObj.AutoCalculation = false;
                                }
                                this.axPickMove.IsVisible_AABB = false;

                                // 回転する
                                for (int i = 0; i < 9; i++)
                                {
                                    this.RotateSelected(10, this.axPickMove.Operation - 6);
                                    this.RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, true);
                                }
                                this.pendingCommit = true;
                                // キャプション表示
                                this.PlayBalloonAnimation(BalloonType.typeEmpty, new OpenTK.Vector3(),
                                                global::App.Strings.StringTable.dgj());
                                // モデルのアニメーション有効
                                foreach (SceneObject drawObj in this.axDrawObjectSelection)
                                {
                                    // After the steps, each selected object's automatic
                                    // calculation is turned back on and its surface area and
                                    // bounding box are recalculated before the box is shown again.
                                    drawObj.AutoCalculation = true;
                                    drawObj.SetSurfaceArea_AABB(false, true);
                                }
                                this.axPickMove.IsVisible_AABB = true;
                            }
                            else if (this.axPickMove.Operation == 13)
                            {
                                this.tmrAutoPlayA.Enabled = true;   // 全体回転になるためモデリングアニメーションをONにする
                            }
                            else
                            {
                                // Reached for Operation 10, 11, 12 and any value above 13, each of
                                // which maps to ManiLocate Operation minus 10.
                                this.axPickMove.ManiLocate = this.axPickMove.Operation - 10;
                            }
                            ret = true;
                        }
                        else
                        {
                            ret = ModelSelection(pt);
                        }
                    }

                    // サイズ変更モードの判定
                    else if (this.axPickMove.Mode == ModelingMode.eModelingSize)
                    {
                        if (this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                            // The size readout depends on the handle. 1 and 2 show Size.X, halved
                            // for dimension objects (40 shows as 20). 3 and 4 show Size.Z, 5 and 6
                            // show Size.Y, and 7 shows the angle of a protractor. Any other
                            // Operation leaves Infomation unchanged.
                            switch (this.axPickMove.Operation)
                            {
                                case 1:
                                case 2:
                                    if(this.axDrawObjectSelection[0].ModelType != ModelType.eModelTypeDimension)
                                    {
                                        this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                        UnitConverter.f2mm(this.axDrawObjectSelection[0].Size.X));
                                    }
                                    else
                                    {
                                        this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                        UnitConverter.f2mm(this.axDrawObjectSelection[0].Size.X / 2.0f));
                                    }
                                    break;
                                case 3:
                                case 4:
                                    this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                    UnitConverter.f2mm(this.axDrawObjectSelection[0].Size.Z));
                                    break;
                                case 5:
                                case 6:
                                    this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                    UnitConverter.f2mm(this.axDrawObjectSelection[0].Size.Y));
                                    break;
                                case 7:  // 角度寸法
                                    if (this.axDrawObjectSelection[0].ModelType == ModelType.eModelTypeProtractor)
                                    {
                                        // The as-cast guards the angle readout, so if the cast
                                        // fails nothing is written.
                                        _2xProtractor Pro = this.axDrawObjectSelection[0] as _2xProtractor;
                                        if (Pro != null) this.axPickMove.Infomation = string.Format(global::App.Strings.StringTable.cyq(), Pro.Angle);
                                    }
                                    break;
                            }

                            ret = true;
                        }
                        else
                        {
                            ret = ModelSelection(pt);
                        }
                    }

                    // カットモードの判定
                    else if (axPickMove.Mode == ModelingMode.eModelingCut)
                    {
                        if (axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                            // カットプレインが入っていたら変更操作
                            if ((this.axPickMove.Operation > 0 && this.axPickMove.Operation < 5))
                            {
                                // Operations 1 to 4 are cut-plane handles, and CutPlaneSearch
                                // works from the pointer position. Operations 5 to 8 choose the
                                // cut side. Any other value keeps the previous axCutting.
                                this.CutPlaneSearch(pt);
                            }

                            if (this.axPickMove.Operation == 5)
                            {
                                this.axCutting = CuttingMode.eCutFront;
                            }
                            if (this.axPickMove.Operation == 6)
                            {
                                this.axCutting = CuttingMode.eCutBack;
                            }
                            if (this.axPickMove.Operation == 7)
                            {
                                this.axCutting = CuttingMode.eCutLeft;
                            }
                            if (this.axPickMove.Operation == 8)
                            {
                                this.axCutting = CuttingMode.eCutRight;
                            }

                            float[] rot = new float[4];
                            LoadCutAngles(this.axDrawObjectSelection[0], ref rot);

                            // The cut type is applied to the manipulator on every hit, including
                            // plane-handle hits that did not change axCutting.
                            axPickMove.Type(axCutting);

                            ret = true;
                        }
                        else
                        {
                            ret = ModelSelection(pt);
                        }
                    }
                    // 丸め操作
                    else if (axPickMove.Mode == ModelingMode.eModelingRound)
                    {
                        if (axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                        {
                            //ヒットしたのがサイズ変更ターゲットだったとき
                            if ((this.axPickMove.Operation >= 1) && (this.axPickMove.Operation <= 4))
                            {
                                // Operations 1 to 4 read the rounding size of corner index
                                // Operation minus 1. For example, Operation 3 reads
                                // GetRoundSize(2).
                                float fvalue = this.axDrawObjectSelection[0].GetRoundSize(this.axPickMove.Operation - 1);
                                axPickMove.Infomation = string.Format(global::App.Strings.StringTable.csr(),
                                    UnitConverter.f2mm(fvalue));
                            }
                            //ヒットしたのがロックボタンだったとき
                            else if (this.axPickMove.Operation <= 8)
                            {
                                int axis = 0, dir = 0;
                                // Lock buttons 5 to 8 toggle. nowlock 1 gives dir 0 and nowlock 0
                                // gives dir 1. Any other nowlock value leaves axis and dir at 0.
                                int nowlock = axPickMove.GetRoundType(axPickMove.Operation - 5);
                                // Cylinders and round boards lock in pairs: buttons 5 and 6 both
                                // use axis 0, and 7 and 8 use axis 2, with axis+1 set too. For
                                // example, button 6 with nowlock 0 calls SetRoundType(0,1) and
                                // SetRoundType(1,1).
                                if (this.axDrawObjectSelection[0].ModelType == ModelType.eModelTypeCylinder ||
                                    this.axDrawObjectSelection[0].ModelType == ModelType.eModelTypeRoundBoard)
                                {
                                    //X
                                    if (axPickMove.Operation == 5 && nowlock == 1) { axis = 0; dir = 0; }
                                    if (axPickMove.Operation == 5 && nowlock == 0) { axis = 0; dir = 1; }
                                    if (axPickMove.Operation == 6 && nowlock == 1) { axis = 0; dir = 0; }
                                    if (axPickMove.Operation == 6 && nowlock == 0) { axis = 0; dir = 1; }
                                    //Z
                                    if (axPickMove.Operation == 7 && nowlock == 1) { axis = 2; dir = 0; }
                                    if (axPickMove.Operation == 7 && nowlock == 0) { axis = 2; dir = 1; }
                                    if (axPickMove.Operation == 8 && nowlock == 1) { axis = 2; dir = 0; }
                                    if (axPickMove.Operation == 8 && nowlock == 0) { axis = 2; dir = 1; }

                                    axPickMove.SetRoundType(axis, dir);
                                    axPickMove.SetRoundType(axis + 1, dir);
                                }
                                else
                                {
                                    //X
                                    if (axPickMove.Operation == 5 && nowlock == 1) { axis = 0; dir = 0; }
                                    if (axPickMove.Operation == 5 && nowlock == 0) { axis = 0; dir = 1; }
                                    if (axPickMove.Operation == 6 && nowlock == 1) { axis = 1; dir = 0; }
                                    if (axPickMove.Operation == 6 && nowlock == 0) { axis = 1; dir = 1; }
                                    //Z
                                    if (axPickMove.Operation == 7 && nowlock == 1) { axis = 2; dir = 0; }
                                    if (axPickMove.Operation == 7 && nowlock == 0) { axis = 2; dir = 1; }
                                    if (axPickMove.Operation == 8 && nowlock == 1) { axis = 3; dir = 0; }
                                    if (axPickMove.Operation == 8 && nowlock == 0) { axis = 3; dir = 1; }

                                    axPickMove.SetRoundType(axis, dir);

                                }
                                // The same axis and dir are written to the first selected object
                                // so the model matches the manipulator's lock state.
                                this.axDrawObjectSelection[0].SetRoundMode(axis, dir);
                                RefreshSelectionControls();

                                //変更したロックをそのまま表示する
                                this.RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, false);
                            }

                            ret = true;
                        }
                        else
                        {
                            ret = ModelSelection(pt);
                        }
                    }
                    // 範囲選択
                    else if (axPickMove.Mode == ModelingMode.eModelingAreaSelect)
                    {
                        // In area-select mode the pick result is discarded. ret is forced true,
                        // and start is recorded in pt coordinates for the rubber band.
                        ModelSelection(pt);
                        start.X = pt.X;
                        start.Y = pt.Y;
                        ret = true;
                    }
                    // 長さ寸法：最初のクリック
                    else if (axPickMove.Mode == ModelingMode.eModelingDimension)
                    {
                        if (this.axDimLine.Visible)
                        {
                            // With a snap point shown, the first click fixes the start and
                            // switches the search to the end point, hiding the marker and showing
                            // the end-point prompt. The second click commits the line and resets
                            // the tool.
                            if (this.axDimLine.Mode == DimSnapSearchMode.e_DimSearchStart)
                            {
                                this.axDimLine.Mode = DimSnapSearchMode.e_DimSearchEnd;
                                this.axDimLine.Visible = false;

                                this.ysInputKeyMessage = caDiy3D.Properties.Resources.mainWSmsgEndDimLine;
                                this.axEffect.Play(SoundType.SoundTypeDim);
                                ret = true;
                            }
                            else
                            {
                                CommitDimensionLine();
                                this.axDimLine.Initial();
                                this.axEffect.Play(SoundType.SoundTypeDim);
                                ret = true;
                            }
                        }
                        else
                        {
                            // 始点からの高さが0.1mm以下しかない場合はスキップ
                            if ((this.axDimLine.Mode == DimSnapSearchMode.e_DimSearchStart) || (this.axDimLine.Start.Y > 0.0001f))
                            {
                                OpenTK.Vector3 pos = this.axDimLine.Start;
                                this.axDimLine.End = pos;
                                pos.Y = 0.0f; this.axDimLine.Start = pos;

                                CommitDimensionLine();
                                this.axDimLine.Initial();
                                RefreshDimensionTool(false);
                                this.axEffect.Play(SoundType.SoundTypeDim);
                            }
                            else
                            {// 何もしない
                                // A start at or below 0.0001 in Y commits nothing, but still
                                // counts as handled.
                                ret = true;
                            }
                        }
                    }
                    else if (axPickMove.Mode == ModelingMode.eModelingProtractor)
                    {// 角度寸法

                        // With a point shown, a click fixes the point being searched: the
                        // vertex, then the first leg, and the third click commits and resets the
                        // protractor. With none shown it resets the tool and leaves ret false.
                        if (axProtLine.Visible == true)
                        {// 角度寸法モード
                            if (this.axProtLine.Mode == DimSnapSearchMode.e_DimSearchStart)
                            {
                                this.axProtLine.Mode = DimSnapSearchMode.e_DimSearchEnd;
                            }
                            else if (this.axProtLine.Mode == DimSnapSearchMode.e_DimSearchEnd)
                            {
                                this.axProtLine.Mode = DimSnapSearchMode.e_DimSearchThird;
                            }
                            else
                            {
                                CommitProtractorLine();
                                this.axProtLine.Initial();
                            }
                            ret = true;
                        }
                        else
                        {
                            CommitProtractorLine();
                            this.axProtLine.Initial();
                            RefreshDimensionTool(false);
                        }
                        // The dimension sound plays on every protractor click, whichever path ran.
                        this.axEffect.Play(SoundType.SoundTypeDim);
                    }
                    else if (!this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown))
                    {
                        ret = ModelSelection(pt);
                    }

                    if (ret)
                    {//再描画
                        // A handled click redraws the scene at draw rate 100.
                        this.axInputModeLock.DrawRate = 100;
                        RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, false);
                    }
                    else if (this.tabItemModel?.IsSelected != true && !this.earOutliner.IsSelected)
                    {
                        start.X = pt.X;
                        start.Y = pt.Y;
                        axPickMove.Mode = ModelingMode.eModelingAreaSelect;
                    }
                }
            }

            // The right button runs after the left-button logic and is independent of Space, Z and
            // X, so it also runs when a right press starts rotation or Space+right zoom.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {// 右ボタンダウン（マーカー削除）
                ResetDrawState();

                // マニピュレータ時にはマーカーでスナップ位置を表示する
                if (this.axPickMove.Mode == ModelingMode.eModelingMove)
                {
                    // In move mode with a handle captured, a snap balloon is played at the
                    // manipulator position, but only when GetManipulatorBalloonPos reports one.
                    if (this.axPickMove.Operation > 0)
                    {
                        OpenTK.Vector3 nBalloonPos;
                        nBalloonPos = new OpenTK.Vector3();
                        if (GetManipulatorBalloonPos(ref nBalloonPos))
                        {
                            PlayBalloonAnimation(BalloonType.typeSnap, nBalloonPos, "");
                        }
                    }
                }
                else if (this.axPickMove.Mode == ModelingMode.eModelingSize)
                {
                    // Size mode does the same, using the size-change position lookup.
                    if (this.axPickMove.Operation > 0)
                    {// サイズ変更用のマーカーを表示する
                        OpenTK.Vector3 nBalloonPos;
                        nBalloonPos = new OpenTK.Vector3();
                        if (GetManipulatorBalloonPos_SizeChange(ref nBalloonPos))
                        {
                            PlayBalloonAnimation(BalloonType.typeSnap, nBalloonPos, "");
                        }
                    }
                }

                // Always redraws after a right press, even when no balloon was shown.
                RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, false);
            }

        }

        /// <summary>
        /// Runs on every pointer move over glControl, with or without buttons. It ends with a
        /// redraw that passes the drag state, except for the early returns while the video player
        /// is visible and during the non-eye zoom drag.
        /// </summary>
        private void CanvasMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            float x, y;
            bool ret = false;
            // Cleared on every move, so only the hot tracking or drag done by this move sets the
            // status message.
            this.ysInputKeyMessage = "";

            // 入力状態をチェック
            bool IsSpaceKeyDown = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Space); 
            bool IsZKeyDown = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Z);
            bool IsXKeyDown = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.X);
            bool IsNothingDown = !IsSpaceKeyDown && !IsZKeyDown && !IsXKeyDown;
            bool IsOnlySpaceDown = IsSpaceKeyDown && !IsZKeyDown && !IsXKeyDown;
            bool IsOnlyZDown = !IsSpaceKeyDown && IsZKeyDown && !IsXKeyDown;
            // IsOnlyXDown is used only here, for X+left rotation.
            bool IsOnlyXDown = !IsSpaceKeyDown && !IsZKeyDown && IsXKeyDown;
            bool IsShiftKeyDown = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
            
            /// ドラッグされたかどうか
            bool bIsDragging = false;

            /// クライアント座標系に変換
            System.Drawing.Point pt = new System.Drawing.Point(e.X, this.glControl.Height - e.Y);
            /// 座標差分
            x = axMouseStart.X - e.X;
            // The delta is the start point minus the current point. Moving from (100,200) to
            // (105,190) gives x = -5 and y = 10, so y is positive when the pointer moves up.
            y = axMouseStart.Y - e.Y;

            /// ビデオ再生中はホットトラッキングしない
            if (this.videoPlayer.IsVisible)
            {
                // Returns before the final redraw, so nothing is hot-tracked or rendered while the
                // video shows.
                return;}

            /// コントロール変更値補正
            if (axControlIcon.HotControl > 0 && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // ビューコントロールのズームは特殊
                if (axRender.ViewingMode != ViewingMode.eViewingCamera || axControlIcon.HotControl != ControlIconType.ctrlTypeZoom)
                {
                    // 中央から離した座標から計算
                    x = m_mouse_screen.X - e.X;
                    // For a control icon drag, other than camera-mode zoom, the delta is taken
                    // from the m_mouse_screen anchor and the pointer is warped back to it.
                    // PointToScreen converts the client anchor to screen coordinates, so each move
                    // reports its offset from the anchor.
                    y = m_mouse_screen.Y - e.Y;

                    // マウスポインタを元の位置に戻す
                    System.Windows.Forms.Cursor.Position = this.glControl.PointToScreen(m_mouse_screen);
                }
            }
            
            if (e.Button == System.Windows.Forms.MouseButtons.None)
            {
                bIsDragging = false;
            }
            else
            {
                // Any held button counts as dragging, and this flag reaches the final
                // RenderModelView call.
                bIsDragging = true;
            }

            if (axXSelection.IsVisibled)
            {
                // While the selection bar is visible the start point follows the pointer. The
                // delta for this move is already computed, but the next one is then measured from
                // here.
                axMouseStart.X = e.X;
                axMouseStart.Y = e.Y;
            }

            /// ドラッグにて処理を区別してく
            // Zを押下した拡大モード もしくは　ビュータグの拡大処理
            if (((IsOnlyZDown && e.Button == System.Windows.Forms.MouseButtons.Left)
                || (IsOnlySpaceDown && e.Button == System.Windows.Forms.MouseButtons.Right)
                || (this.axControlIcon.HotControl == ControlIconType.ctrlTypeZoom && e.Button == System.Windows.Forms.MouseButtons.Left))
                )
            {
                // In eye viewing, only the sign of y matters. Moving up zooms in by a fixed 0.02,
                // moving down zooms out, no vertical movement does nothing, and the start resets
                // so each event is one step.
                if (this.axRender.ViewingMode == ViewingMode.eViewingEye)
                {// マウスを動かしたらドリーインドリーアウト
                    if (0.0f < y)
                        axRender.ZoomIn(0.02f);
                    else if (0.0f > y)
                        axRender.ZoomOut(0.02f);
                    axMouseStart.X = e.X; axMouseStart.Y = e.Y;
                }
                else
                {
                    // In other viewing modes the offsets from the press anchor are assigned, not
                    // added. For example, 50 px up and 25 px left give m_fRuiseki_Wheel 0.5 and
                    // m_fRuiseki_Y 0.5. The handler returns before the final redraw.
                    y = m_mouse_screen.Y - e.Y;
                    x= m_mouse_screen.X - e.X;
                    m_fRuiseki_Wheel = y / 100.0f;
                    m_fRuiseki_Y = x / 50.0f;
                    return;
                }
                ret = true;
            }

            // 右ドラッグ または　Xを押下した回転モード
            else if ((!IsSpaceKeyDown && e.Button == System.Windows.Forms.MouseButtons.Right)
                || (IsOnlyXDown && e.Button == System.Windows.Forms.MouseButtons.Left)
                )
            {
                // Rotation covers a right drag without Space, whatever Z and X are, and X+left.
                // Space+right never reaches here because the zoom branch tests it first.
                ResetDrawState();

                // マウスが移動したら、X駆動が回転、Y駆動でマウスのスピードで回転
                axRender.Rotation(x/4.0f * m_RotateSpeed, y/4.0f * m_RotateSpeed);
                axMouseStart.X = e.X; axMouseStart.Y = e.Y;

                // 表示モードにより回転モードを制御する
                this.btnViewSwitch1.IsEnabled = false;
                this.btnViewSwitch2.IsEnabled = false;
                this.btnViewSwitch3.IsEnabled = false;
                this.btnViewSwitch4.IsEnabled = false;
                ret = true;
            }

            // マウスホイールを押下したパン処理または　Spaceを押下したパン処理 または　ビュータグパン
           else if (e.Button == System.Windows.Forms.MouseButtons.Middle
                || (IsOnlySpaceDown && e.Button == System.Windows.Forms.MouseButtons.Left)
                || (this.axControlIcon.HotControl == ControlIconType.ctrlTypePan && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                ResetDrawState();

                // The pan variant flag is true only when the outliner is selected and the
                // add-object tab shows one specific resource header.
                bool bMyLayerVariableMode = (this.earOutliner.IsSelected == true) && (this.ribbonTabAddObject.Header == caDiy3D.Properties.Resources.mainmenuTISetAddObj);
                // マウスが移動したら、水平パン垂直パン切換
                axRender.Pan(x, y, bMyLayerVariableMode);
                axMouseStart.X = e.X; axMouseStart.Y = e.Y;
                ret = true;
            }

            // 左ボタンは状態によります
            else if ((IsNothingDown && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // 解析データを仮でリセットしておく
                foreach (SceneObject drawObj in this.axDrawObjectSelection)
                { drawObj.AutoCalculation = false; }

                //------------------------------------
                // 範囲選択ON
                //------------------------------------
                if (this.AreaSelect.IsChecked == true)
                {
                    //------------------------------------
                    // 絶対座標
                    //------------------------------------
                    this.axSelection.Location = new System.Drawing.Point(System.Math.Min(start.X, pt.X), System.Math.Min(start.Y, pt.Y));
                    // The rubber band is normalized so dragging up or left also works. For
                    // example, start (300,100) and pt (200,250) give location (200,100) and size
                    // 100x150, both in pt coordinates.
                    this.axSelection.Size = new System.Drawing.Size(System.Math.Abs(start.X - pt.X), System.Math.Abs(start.Y - pt.Y));
                    this.ysInputKeyMessage = caDiy3D.Properties.Resources.glCtrlMouseMoveCapture;
                    ret = true;
                }
                else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                {// ビューに影響が出るので、ctrlキー押下中は何もしない
                    
                }
                else
                {
                    // マニピュレータを制御してモデルを動かす
                    switch (axPickMove.Mode)
                    {
                        // 移動の場合
                        case ModelingMode.eModelingMove:

                            if (axPickMove.Operation >= 1
                                && axPickMove.Operation <= 9)
                            {
                                // Operations 1 to 9 translate the selection by the pixel delta.
                                ret = Move(x, y, false);
                            }
                            else if (axPickMove.Operation == 13
                                    || axPickMove.Operation == 14)
                            {
                                // For handles 13 and 14 the scene is re-rendered and hit-tested
                                // again. If the pointer is still on the same handle nothing
                                // changes. Leaving it resets the button animation and stops the
                                // timer started on press.
                                int nLastOperation = axPickMove.Operation;
                                this.RenderModelView(RenderMode.RENDER_SCREEN, glControl.Width, glControl.Height, axRender);
                                if (axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown) &&
                                    nLastOperation == axPickMove.Operation)
                                { // 投影軸ハンドルの青丸にキャッチした場合何も実行しない

                                }
                                else
                                {
                                    axPickMove.ButtonAnimationIndex = 0;
                                    this.tmrAutoPlayA.Enabled = false;
                                }
                            }
                            break;

                        case ModelingMode.eModelingRotFree:

                            // The bounding box is hidden on every free-rotate drag move, whatever
                            // the Operation.
                            this.axPickMove.IsVisible_AABB = false;
                            // 回転を制御
                            if (axPickMove.Operation >= 1 &&
                                    axPickMove.Operation <= 6)
                            {
                                // Rotation handles 1 to 6 work from the absolute pointer position
                                // rather than the delta.
                                ret = RotaryAxis(pt);
                            }
                            else if (axPickMove.Operation == 13)
                            {
                                // Handle 13 gets the same leave-the-handle check as in move mode.
                                int nLastOperation = axPickMove.Operation;
                                this.RenderModelView(RenderMode.RENDER_SCREEN, glControl.Width, glControl.Height, axRender);
                                if (axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown) &&
                                        nLastOperation == axPickMove.Operation)
                                { // 投影軸ハンドルの青丸にキャッチした場合何も実行しない

                                }
                                else
                                {
                                    axPickMove.ButtonAnimationIndex = 0;
                                    this.tmrAutoPlayA.Enabled = false;
                                }
                            }
                            break;
                        
                        case ModelingMode.eModelingSize:
                            if (axPickMove.Operation >= 1 &&
                                    axPickMove.Operation <= 7)
                            {
                                // Size handles 1 to 7 adjust by the delta. pendingCommit is OR-ed,
                                // so one successful move keeps it true for the rest of the drag.
                                ret = HandleDragAdjust(x, y, e, false);
                                pendingCommit |= ret;
                            }
                            break;

                        case ModelingMode.eModelingCut:
                            // カット操作時のみ有効
                            if (axPickMove.Operation >= 1 &&
                                    axPickMove.Operation <= 4)
                            {
                                // Cut-plane handles 1 to 4 take their angle from the pointer
                                // position, and any successful change marks a pending commit.
                                ret = ApplyCutAngleFromPointer(pt);
                                pendingCommit |= ret;
                            }
                            break;

                        case ModelingMode.eModelingRound:
                            if (axPickMove.Operation >= 1 &&
                                    axPickMove.Operation <= 4)
                            {
                                // Rounding handles 1 to 4 resize from the delta and mark a pending
                                // commit on success.
                                ret = AdjustRoundSize(x, y);
                                pendingCommit |= ret;
                            }
                            break;

                        case ModelingMode.eModelingAreaSelect:
                            // Area-select mode searches models at the current pointer position.
                            ret = ModelSearch(pt.X, pt.Y);
                            break;
                        default:
                            break;
                    }
                }

                if (ret)
                {
                    // The start point moves only when a handler reports a change, so rejected
                    // moves keep adding up. Two rejected 3 px moves make the next move see 6 px.
                    axMouseStart.X = e.X; axMouseStart.Y = e.Y;
                }
            }
            else
            {
                // Hover branch: no button, or a button and key combination that none of the drag
                // branches took. Hot tracking runs only when the area-select checkbox is off.
                if (this.AreaSelect.IsChecked == false)
                {
                    /// ホットトラッキング
                    RenderModelView(RenderMode.RENDER_SCREEN, this.glControl.Width, this.glControl.Height, axRender);
                    bool bIsHot = false;
                    bool bIsSelectionBar = false;
                    bool bIsIconHot = false;

                    /// 射影モードではホットトラッキングなし
                    if (this.axRender.ViewingMode != ViewingMode.eViewingCamera)
                    {
                        // ドラッグしていない場合はまずマニピュレータがホットトラッキングされているかどうかを調べる
                        if (this.axPickMove.Mode == ModelingMode.eModelingDimension)
                        {// 長さ寸法のスナップ
                            // The length dimension tool tracks snap points under the pointer
                            // instead of manipulator handles.
                            ret = DimObjectTrack(pt);
                        }
                        else if (this.axPickMove.Mode == ModelingMode.eModelingProtractor)
                        {
                            ret = ProtractorTrack(pt);
                            this.ysInputKeyMessage = caDiy3D.Properties.Resources.mainWSmsgProtratSel;
                        }
                        else if (axXSelection.SelectItemType >= 0 && axXSelection.IsVisibled)
                        {
                            bIsSelectionBar = true;
                        }
                        else
                        {
                            // When a manipulator handle is hot, its operation button is
                            // highlighted and numeric input starts. The tips label and the
                            // key-view timer are reset whether or not a handle is hot.
                            bIsHot = this.axPickMove.HotSelection(this.axRender, pt, this.axDrawObjectSelection.Count != 1, IsShiftKeyDown);
                            if (bIsHot)
                            {
                                this.HighlightOperationButton();
                                this.StartNumericInput();
                            }
                            this.LbTipsNavi.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                            if (this.tmrConvKeyView != null)
                            { this.tmrConvKeyView.Stop(); }
                        }
                    }

                    if (!bIsHot && !bIsSelectionBar)
                    {
                        // コントロールのHotトラッキング
                        bIsIconHot = this.axControlIcon.HotSelection(pt, ref this.ysInputKeyMessage);

                        if (!bIsIconHot && !this.tmrGuideVideo.Enabled)
                        {
                            // bIsIconHot takes its value from HotSelectionControl. The logo check
                            // after it does not set the flag.
                            bIsIconHot = this.axControlIcon.HotSelectionControl(pt, ref this.ysInputKeyMessage);
                            if (!this.axControlIcon.HotSelectionControl(pt, ref this.ysInputKeyMessage) &&
                                !axAppLogo.HotIcon(pt, ref this.ysInputKeyMessage))
                            {
                                // When no icon or logo is hot, glControl takes keyboard focus
                                // unless the video player is visible, and scene objects are
                                // hot-tracked outside camera viewing.
                                if (!this.videoPlayer.IsVisible)
                                {
                                    this.glControl.Focus();
                                }
                                if (axRender.ViewingMode != ViewingMode.eViewingCamera)
                                {
                                    this.TrackHotObject(pt);
                                }
                            }
                        }
                    }

                    /// どこかのHotがあれば、
                    if (bIsHot || bIsSelectionBar || bIsIconHot)
                    {
                        // 選択状態のクリア
                        foreach (var hot in axDrawObjectList)
                        { hot.Hot = false; }

                        if (!bIsIconHot)
                        {
                            // Without a hot icon, both icon hit tests are re-run at a default
                            // Point, which clears the icon hot state left by earlier moves.
                            this.axControlIcon.HotSelection(new System.Drawing.Point(), ref this.ysInputKeyMessage);
                            this.axControlIcon.HotSelectionControl(new System.Drawing.Point(), ref this.ysInputKeyMessage);
                        }
                    }
                }
            }
            // The closing redraw passes the drag flag. The non-eye zoom drag and the visible-video
            // case return before this line.
            RenderModelView(RenderMode.RENDER_SCREEN, this.axDrawObjectList, axRender, bIsDragging);

        }
    }
}
